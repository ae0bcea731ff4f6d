using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    /// <summary>
    /// Source of JaldeTorCustomizationPriceDTO. Price is nullable here but not in the DTO.
    /// </summary>
    [Table("CustomizationPrice")]
    public class CustomizationPrice
    {
        [Key]
        public int CustomPriceID { get; set; }

        /// <summary>
        /// Must match the numbering of JaldeTorCategoryType when mapped.
        /// </summary>
        public int CustomizationTypeID { get; set; }

        public int CustomizationID { get; set; }

        public int SizeID { get; set; }

        public decimal? Price { get; set; }
    }
}
