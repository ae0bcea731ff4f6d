/*
 * Maps order lines keyed by OrderItemID and OrderID together, so an item number only needs to be
 * unique within its order. Amounts, price, quantity and flags are all nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class OrderItemDetails
    {
        /// <summary>
        /// A byte, so one order can number at most 256 lines (0 to 255). Joins with the int
        /// OrderItemID columns in other tables widen this value.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public byte OrderItemID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int OrderID { get; set; }

        public int? ProductID { get; set; }

        public int? ProductOptionID { get; set; }

        public int? MealID { get; set; }

        public bool? IsDeleted { get; set; }

        public decimal? OrderItemAmount { get; set; }

        public decimal? OrderItemPrice { get; set; }

        public byte? Mode { get; set; }

        [StringLength(250)]
        public string OtherInstruction { get; set; }

        /// <summary>
        /// Qty is nullable, so any total built from Qty and OrderItemPrice must decide what a
        /// missing quantity means.
        /// </summary>
        public int? Qty { get; set; }

        public decimal? n_OrderItemTotal { get; set; }

        public bool? n_IsOfferApplied { get; set; }
    }
}
