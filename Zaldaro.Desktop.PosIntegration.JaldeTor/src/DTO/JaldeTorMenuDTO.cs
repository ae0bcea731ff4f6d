/*
 * Whole menu gathered into one object as thirteen parallel flat lists. Rows refer to each other by
 * id fields with matching names, such as CategoryID, ProductID, SizeID and CatID, rather than
 * through object references.
 */
using System.Collections.Generic;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    /// <summary>
    /// No list has an initializer, so each stays null until it is assigned; code that reads a list
    /// the producer never filled gets null, not an empty list.
    /// </summary>
    public class JaldeTorMenuDTO
    {
        public List<JaldeTorCategoryDTO> Categories { get; set; }
        public List<JaldeTorProductDTO> Products { get; set; }
        public List<JaldeTorProductCustomizationMasterDTO> ProductCustomizationMasters { get; set; }
        public List<JaldeTorProductOptionDTO> ProductOptions { get; set; }
        public List<JaldeTorProductSizeDTO> ProductSizes { get; set; }
        public List<JaldeTorToppingsDTO> Toppings { get; set; }
        public List<JaldeTorDressingDetailsDTO> DressingDetails { get; set; }
        public List<JaldeTorSpecialInstructionDTO> SpecialInstructions { get; set; }
        public List<JaldeTorCustomCategoryTblDTO> CustomCategoryTbls { get; set; }
        public List<JaldeTorPricesDTO> Prices { get; set; }
        public List<JaldeTorCustomizationPriceDTO> CustomizationPrices { get; set; }
        public List<JaldeTorMealDealMasterDTO> MealDealMasters { get; set; }
        public List<JaldeTorMealDealDetailDTO> MealDealDetails { get; set; }
    }
}
