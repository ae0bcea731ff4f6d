/*
 * Maps instructions attached to an order item, with the same column layout as OrderDressing. The
 * string SrNo key of up to 100 characters must be supplied by the caller.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OrderInstruction")]
    public class OrderInstruction
    {
        [Key]
        [StringLength(100)]
        public string SrNo { get; set; }

        public int InstructionID { get; set; }

        public int OrderItemID { get; set; }

        public int OrderID { get; set; }

        public int? ProductID { get; set; }

        public int? OrderMealDealItemID { get; set; }

        /// <summary>
        /// IsApplied is a required bool, while IsDeleted, Amount and IsPriceApplied may be null.
        /// </summary>
        public bool IsApplied { get; set; }

        public bool? IsDeleted { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsPriceApplied { get; set; }
    }
}
