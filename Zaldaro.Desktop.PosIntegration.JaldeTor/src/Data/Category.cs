/*
 * Category table mapping. Nearly every column is nullable, so each bool? and int? may carry null
 * and needs a default when read.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Category")]
    public class Category
    {
        /// <summary>
        /// Has no [Key] attribute; it matches the ClassName plus ID pattern that Entity Framework
        /// conventions take as the key.
        /// </summary>
        public int CategoryID { get; set; }

        [StringLength(100)]
        public string CategoryName { get; set; }

        public int? CategoryPosition { get; set; }

        public bool? IsFood { get; set; }

        public bool? ShowInCategoryMenu { get; set; }

        public bool? IsShowDressingMenu { get; set; }

        public bool? IsShowSpecialOffers { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Raw bytes stored in a SQL Server image column.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] icon { get; set; }
    }
}
