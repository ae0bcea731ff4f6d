/*
 * Holds a selectable option group with min and max selection counts, a multi-select flag and its
 * list of values.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    public class MenuOptionDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public bool IsMultiSelect { get; set; }
        public int MinSelected { get; set; }
        public int MaxSelected { get; set; }
        public List<MenuOptionValueDTO> Values { get; set; }
        public int Status { get; set; }
    }
}
