/*
 * Maps products with a non-null CategoryID and ProductPosition. ProductID is the key by
 * convention, so no [Key] attribute is needed.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Product")]
    public class Product
    {
        public int ProductID { get; set; }

        public int CategoryID { get; set; }

        public int ProductPosition { get; set; }

        [StringLength(50)]
        public string ProductName { get; set; }

        public bool? HasOptions { get; set; }

        public bool? IsFood { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Raw bytes in a SQL Server image column; may be null.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] icon { get; set; }

        /// <summary>
        /// FreeDressing, FreeTopping and FreeSplns are nullable integers. Null is not the same as
        /// zero, so readers must pick a default.
        /// </summary>
        public int? FreeDressing { get; set; }

        public int? FreeTopping { get; set; }

        public int? FreeSplns { get; set; }

        [StringLength(200)]
        public string ProductDesc { get; set; }
    }
}
