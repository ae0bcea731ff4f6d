/*
 * Links a product to a custom category and sets how many choices from it come free by default.
 */
using Zaldaro.Desktop.PosIntegration.JaldeTor.Enums;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorProductCustomizationMasterDTO
    {
        public int CustomID { get; set; }
        public int ProductID { get; set; }
        /// <summary>
        /// Uses the same enum as CustomCategoryTblDTO.CatType, so both sides follow one numbering.
        /// </summary>
        public JaldeTorCategoryType CustomType { get; set; }
        public int CustomCategoryID { get; set; }
        public int DefaultFreeCount { get; set; }
        public bool IsDefault { get; set; }
        public bool IsDefaultDisplay { get; set; }
    }
}
