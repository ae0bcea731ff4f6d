/*
 * Holds one menu category: identifiers, name, visibility, sort position, status and the option
 * links attached to it.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class MenuCategoryDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public bool IsVisible { get; set; }
        public int SortOrder { get; set; }
        public int Status { get; set; }
        public List<MenuOptionRelationDTO> Options { get; set; }
    }
}
