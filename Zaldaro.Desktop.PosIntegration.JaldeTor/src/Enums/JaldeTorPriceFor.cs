/*
 * Says what a price applies to, stored as a byte; None is 0 and so is the default.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Enums
{
    public enum JaldeTorPriceFor : byte
    {
        None = 0,
        Product = 1,
        ProductOption = 2,
        Dressing = 3,
        SpecialInstruction = 4,
        Toppings = 5
    }
}
