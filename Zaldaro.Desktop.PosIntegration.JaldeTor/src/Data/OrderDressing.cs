/*
 * Maps dressings attached to an order item. The key SrNo is a string of up to 100 characters, not
 * a generated number, so the caller must supply a unique value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OrderDressing")]
    public class OrderDressing
    {
        [Key]
        [StringLength(100)]
        public string SrNo { get; set; }

        public int? DressingID { get; set; }

        public int OrderItemID { get; set; }

        public int OrderID { get; set; }

        public int? ProductID { get; set; }

        public int? OrderMealDealItemID { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// IsApplied always has a value, but IsPriceApplied and Amount are nullable and need null
        /// checks when read.
        /// </summary>
        public bool IsApplied { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsPriceApplied { get; set; }
    }
}
