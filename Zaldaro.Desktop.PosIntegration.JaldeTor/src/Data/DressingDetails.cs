/*
 * Maps dressing rows. There is no Table attribute, so the table name follows the mapping
 * convention. [Key] is needed because DressingID matches neither Id nor DressingDetailsID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class DressingDetails
    {
        [Key]
        public int DressingID { get; set; }

        [StringLength(50)]
        public string Description { get; set; }

        public int? Position { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Raw bytes stored in a SQL Server image column; may be null.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] icon { get; set; }

        public decimal? DefaultPrice { get; set; }

        public int? CatID { get; set; }

        [StringLength(50)]
        public string CatName { get; set; }
    }
}
