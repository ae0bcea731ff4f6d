/*
 * Lists three meal-deal kinds as a short; SizeOnly is 0, so it is the default.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Enums
{
    public enum JaldeTorMealDealType : short
    {
        SizeOnly = 0,
        ProductOnly = 1,
        ProductWithSize = 2
    }
}
