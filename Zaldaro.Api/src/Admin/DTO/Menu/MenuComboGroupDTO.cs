/*
 * Describes a combo group, pairing internal IDs with external string IDs.
 */
using System.Collections.Generic;

namespace Zaldaro.Api.Admin.DTO.Menu
{
    public class MenuComboGroupDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public ComboGroupType ComboGroupType { get; set; }
        public int? CategoryID { get; set; }
        public string CategoryExternalID { get; set; }
        public List<string> CategoryProductSizeNames { get; set; }
        public List<MenuComboGroupProductDTO> Products { get; set; }
        /// <summary>
        /// Raw byte, not the Status enum, so any value up to 255 fits.
        /// </summary>
        public byte Status { get; set; }
    }
}
