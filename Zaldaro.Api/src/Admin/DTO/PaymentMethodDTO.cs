/*
 * A payment method choice, typed by the byte-backed PaymentMethodType enum.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class PaymentMethodDTO
    {
        public int ID { get; set; }
        public PaymentMethodType PaymentMethodType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
