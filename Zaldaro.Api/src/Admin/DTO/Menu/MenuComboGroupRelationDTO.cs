/*
 * References a combo group by ID with a name and quantity; Status is a raw byte, not an enum.
 */
namespace Zaldaro.Api.Admin.DTO.Menu
{
    public class MenuComboGroupRelationDTO
    {
        public int ID { get; set; }
        public int ComboGroupID { get; set; }
        public string ComboGroupExternalID { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public byte Status { get; set; }
    }
}
