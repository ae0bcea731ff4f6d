/*
 * Maps customization detail rows keyed by CustomDetailID through [Key]. CustomType is a nullable
 * short, the same type ProductCustomizationMaster uses.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ProductCustomizationDetail")]
    public class ProductCustomizationDetail
    {
        [Key]
        public int CustomDetailID { get; set; }

        public int? SourceID { get; set; }

        public int? ProductID { get; set; }

        public short? CustomType { get; set; }

        public int? CategoryID { get; set; }
    }
}
