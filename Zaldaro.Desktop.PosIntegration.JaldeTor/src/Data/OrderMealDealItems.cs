/*
 * Maps the items chosen inside a meal deal on an order. Every link id is nullable. The key is
 * OMDID, marked with [Key] because it fits no naming convention.
 */
using System.ComponentModel.DataAnnotations;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class OrderMealDealItems
    {
        /// <summary>
        /// An ordinary non-null column, not the key, despite its name.
        /// </summary>
        public int OrderMealDealItemID { get; set; }

        public int? OrderItemID { get; set; }

        public int? OrderID { get; set; }

        public int? MealDealID { get; set; }

        public int? MealDealItemID { get; set; }

        public bool? IsDeleted { get; set; }

        public int? ProductOptionID { get; set; }

        public int? ProductID { get; set; }

        /// <summary>
        /// Free text of up to 3000 characters.
        /// </summary>
        [StringLength(3000)]
        public string OtherInstructionMealDeal { get; set; }

        public int? MealDealSizeID { get; set; }

        [Key]
        public int OMDID { get; set; }
    }
}
