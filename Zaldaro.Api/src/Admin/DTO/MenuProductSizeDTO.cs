using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO
{
    /// <summary>
    /// One size of a menu product, with its own price and option relations.
    /// </summary>
    public class MenuProductSizeDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public bool IsDefault { get; set; }
        public int SortOrder { get; set; }
        public int Status { get; set; }
        public List<MenuOptionRelationDTO> Options { get; set; }
    }

    /// <summary>
    /// Links a top-level menu option to a product, a size or a category.
    /// </summary>
    public class MenuOptionRelationDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public int OptionID { get; set; }
        public string OptionExternalID { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
        public int Status { get; set; }
    }
}
