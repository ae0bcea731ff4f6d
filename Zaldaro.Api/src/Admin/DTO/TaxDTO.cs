/*
 * Tax rate and amount, with a flag for tax-inclusive pricing.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class TaxDTO
    {
        public decimal Rate { get; set; }
        public bool IsIncluded { get; set; }
        public decimal Tax { get; set; }
    }
}
