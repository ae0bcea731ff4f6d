using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    /// <summary>
    /// Price of one customization at one product size.
    /// </summary>
    public class JaldeTorCustomizationPriceDTO
    {
        public int CustomPriceID { get; set; }
        /// <summary>
        /// Typed as JaldeTorCategoryType here, while the table column is a plain int. The two must
        /// share numbering.
        /// </summary>
        public JaldeTorCategoryType CustomizationTypeID { get; set; }
        public int CustomizationID { get; set; }
        public int SizeID { get; set; }
        /// <summary>
        /// Not nullable, unlike the column, so a null price in the database has to be resolved
        /// before this is filled.
        /// </summary>
        public decimal Price { get; set; }
    }
}
