/*
 * Maps meal deal headers. [Key] is needed because MealID fits neither naming convention. The name
 * allows 50 characters and the description 500.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("MealDealMaster")]
    public class MealDealMaster
    {
        [Key]
        public int MealID { get; set; }

        [StringLength(50)]
        public string MealDealName { get; set; }

        [StringLength(500)]
        public string Description { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsActive { get; set; }

        public int? Position { get; set; }
    }
}
