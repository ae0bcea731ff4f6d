/*
 * Designation lookup with a name and a non-nullable delete flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Designation")]
    public class Designation
    {

        /// <summary>
        /// Has no [Key] attribute; it matches the ClassName plus ID pattern that Entity Framework
        /// conventions take as the key.
        /// </summary>
        public int DesignationID { get; set; }

        [StringLength(50)]
        public string DesignationName { get; set; }

        public bool IsDeleted { get; set; }
    }
}
