/*
 * Labels the three kinds of add-on category, stored as a short and numbered from 1, so 0 has no
 * name.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Enums
{
    public enum JaldeTorCategoryType : short
    {
        Topping = 1,
        Dressing = 2,
        SpecialInstruction = 3
    }
}
