/*
 * Maps expense heads. The [Key] attribute is needed because ExpenseID matches neither Id nor
 * ExpenseHeadID, so the naming convention would not pick it up.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ExpenseHead")]
    public class ExpenseHead
    {
        [Key]
        public int ExpenseID { get; set; }

        [StringLength(50)]
        public string ExpenseName { get; set; }

        [StringLength(50)]
        public string ExpenseType { get; set; }

        [StringLength(50)]
        public string Description { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
