/*
 * Maps toppings attached to an order item, with the same layout as OrderDressing. The string SrNo
 * key of up to 100 characters is supplied by the caller, and IsApplied is the only required flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class OrderToppings
    {
        [Key]
        [StringLength(100)]
        public string SrNo { get; set; }

        public int? ToppingID { get; set; }

        public int OrderItemID { get; set; }

        public int OrderID { get; set; }

        public int? ProductID { get; set; }

        public int? OrderMealDealItemID { get; set; }

        public bool? IsDeleted { get; set; }

        public bool IsApplied { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsPriceApplied { get; set; }
    }
}
