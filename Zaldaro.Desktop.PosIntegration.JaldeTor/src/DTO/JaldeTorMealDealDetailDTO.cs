/*
 * One line of a meal deal, tied to its header by MealID. Every reference field is a nullable int,
 * so a consumer must check HasValue before use.
 */
using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorMealDealDetailDTO
    {
        public int MealDealDetailID { get; set; }
        public int? MealID { get; set; }
        public int? CategoryId { get; set; }
        public int? Quantity { get; set; }
        public int? SizeID { get; set; }
        public int? ProductID { get; set; }
        public int? ProductQty { get; set; }
        /// <summary>
        /// A non-nullable enum, so an unset value reads as the enum's zero member rather than as
        /// missing.
        /// </summary>
        public JaldeTorMealDealType MealDealType { get; set; }
    }
}
