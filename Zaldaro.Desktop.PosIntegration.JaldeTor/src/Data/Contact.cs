/*
 * Contact table mapping with a name, a free-text address, three phone numbers and notes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Contact")]
    public class Contact
    {

        /// <summary>
        /// Has no [Key] attribute; the ClassName plus ID pattern makes it the key under Entity
        /// Framework conventions.
        /// </summary>
        public int ContactID { get; set; }

        [StringLength(50)]
        public string ContactName { get; set; }

        /// <summary>
        /// One free-text field of up to 500 characters, not split into address parts as
        /// CustomerAddress is.
        /// </summary>
        [StringLength(500)]
        public string Address { get; set; }

        [StringLength(50)]
        public string Telephone1 { get; set; }

        [StringLength(50)]
        public string Telephone2 { get; set; }

        [StringLength(50)]
        public string Telephone3 { get; set; }

        /// <summary>
        /// Notes allow up to 1000 characters.
        /// </summary>
        [StringLength(1000)]
        public string Notes { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
