/*
 * Holds one report row: payment method, order method, order count and total.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class OrderListByPaymentMethodDTO
    {
        public string PaymentMethod { get; set; }
        public OrderMethod OrderMethod { get; set; }
        public int Count { get; set; }
        public decimal Total { get; set; }
    }
}
