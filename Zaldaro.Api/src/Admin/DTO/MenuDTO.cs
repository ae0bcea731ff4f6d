/*
 * Holds a whole menu as four flat lists of options, categories, products and combo groups,
 * exchanged by MenuExport and MenuImport.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class MenuDTO
    {
        public List<MenuOptionDTO> Options { get; set; }
        public List<MenuCategoryDTO> Categories { get; set; }
        public List<MenuProductDTO> Products { get; set; }
        public List<Menu.MenuComboGroupDTO> ComboGroups { get; set; }
    }
}
