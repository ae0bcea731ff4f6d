/*
 * Wraps one customer record; Customer stays null until it is set.
 */
namespace Zaldaro.Api.Admin.DTO.Customer
{
    public class LoyaltyCustomerResponse
    {
        public CustomerDTO Customer { get; set; }
    }
}
