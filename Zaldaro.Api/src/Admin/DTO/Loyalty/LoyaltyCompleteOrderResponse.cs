/*
 * Reports used and earned points as decimals, so fractional points are kept.
 */
namespace Zaldaro.Api.Admin.DTO.Loyalty
{
    public class LoyaltyCompleteOrderResponse
    {
        public decimal UsedPoints { get; set; }
        public decimal EarnedPoints { get; set; }
    }
}
