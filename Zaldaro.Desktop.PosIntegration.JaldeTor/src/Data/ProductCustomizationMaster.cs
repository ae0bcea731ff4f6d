/*
 * Maps per-product customization settings keyed by CustomID. IsDefaultDisplay is a required bool,
 * while IsDefault and DefaultFreeCount are nullable, so only IsDefaultDisplay always has a value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ProductCustomizationMaster")]
    public class ProductCustomizationMaster
    {
        [Key]
        public int CustomID { get; set; }

        public int? ProductID { get; set; }

        public short? CustomType { get; set; }

        public int? CustomCategoryID { get; set; }

        public short? DefaultFreeCount { get; set; }

        public bool? IsDefault { get; set; }

        public bool IsDefaultDisplay { get; set; }
    }
}
