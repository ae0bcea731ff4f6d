/*
 * Maps cancel reasons, each with a key, a text and a nullable delete flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OrderCancelReason")]
    public class OrderCancelReason
    {
        public int OrderCancelReasonID { get; set; }

        /// <summary>
        /// C# forbids a member named like its enclosing class, so the property carries a 1 suffix
        /// and Column maps it back to the real column name.
        /// </summary>
        [Column("OrderCancelReason")]
        [StringLength(50)]
        public string OrderCancelReason1 { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
