/*
 * Holds counts of active orders and of processing orders.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class OrderListStatusCountDTO
    {
        public int Active { get; set; }
        public int Processing { get; set; }
    }
}
