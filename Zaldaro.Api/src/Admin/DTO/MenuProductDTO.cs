/*
 * Holds a menu product with its price, sizes, options and combo groups, plus visibility, sort
 * position and status.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class MenuProductDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public byte? ProductType { get; set; }
        /// <summary>
        /// The category is referenced both by number and by external string, the two kinds of
        /// identifier MenuCategoryDTO carries.
        /// </summary>
        public int CategoryID {get;set;}
        public string CategoryExternalID { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public decimal Price { get; set; }
        public bool IsVisible { get; set; }
        public List<MenuProductSizeDTO> Sizes { get; set; }
        public int SortOrder { get; set; }
        public int Status { get; set; }
        public List<MenuOptionRelationDTO> Options { get; set; }
        public List<Menu.MenuComboGroupRelationDTO> ComboGroups { get; set; }
    }
}
