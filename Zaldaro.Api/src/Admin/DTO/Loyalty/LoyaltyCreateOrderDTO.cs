namespace Zaldaro.Api.Admin.DTO.Loyalty
{
    /// <summary>
    /// The till's order sent with Loyalty/CompleteCheckout, from which the service earns points.
    /// </summary>
    public class LoyaltyCreateOrderDTO
    {
        public string ExternalID { get; set; }
        public decimal Total { get; set; }
    }
}
