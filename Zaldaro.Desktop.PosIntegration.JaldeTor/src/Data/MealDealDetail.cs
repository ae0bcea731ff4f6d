/*
 * Maps the lines of a meal deal. MealDealDetailID is the key by convention, but the database does
 * not generate it, so the caller must assign a unique value before inserting.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("MealDealDetail")]
    public class MealDealDetail
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MealDealDetailID { get; set; }

        public int? MealID { get; set; }

        public int? CategoryId { get; set; }

        public int? Quantity { get; set; }

        public int? SizeID { get; set; }

        public int? ProductID { get; set; }

        public int? ProductQty { get; set; }

        public int? MealDealType { get; set; }
    }
}
