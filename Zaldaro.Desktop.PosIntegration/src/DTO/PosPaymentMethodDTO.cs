/*
 * Payment method record with string ID and name, listed by GetPaymentMethods.
 */
namespace Zaldaro.Desktop.PosIntegration.DTO
{
    public class PosPaymentMethodDTO
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
