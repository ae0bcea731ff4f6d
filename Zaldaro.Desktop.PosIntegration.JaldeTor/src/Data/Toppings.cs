/*
 * Describes a topping with its ordering position, default price, icon image and the category it
 * belongs to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class Toppings
    {
        [Key]
        public int ToppingID { get; set; }

        [StringLength(50)]
        public string Description { get; set; }

        public int? Position { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// The image column type makes SQL Server hold these bytes as a large binary value.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] icon { get; set; }

        public decimal? DefaultPrice { get; set; }

        /// <summary>
        /// CatName is stored beside CatID, and this class does nothing to keep the two in step.
        /// </summary>
        public int? CatID { get; set; }

        [StringLength(100)]
        public string CatName { get; set; }
    }
}
