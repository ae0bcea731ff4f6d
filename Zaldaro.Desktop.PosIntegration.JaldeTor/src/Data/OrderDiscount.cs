/*
 * Maps discounts applied to a whole order. Value is non-null while Amount may be null. No property
 * carries [Key], so the key is left to the mapping convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OrderDiscount")]
    public class OrderDiscount
    {
        public int SrNo { get; set; }

        public int OrderID { get; set; }

        public int DiscountID { get; set; }

        public decimal Value { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsDeleted { get; set; }

        public int id { get; set; }
    }
}
