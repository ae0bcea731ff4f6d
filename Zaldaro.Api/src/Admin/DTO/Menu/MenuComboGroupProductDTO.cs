/*
 * Names one product in a combo group; the size ID is nullable, so the size may be absent.
 */
namespace Zaldaro.Api.Admin.DTO.Menu
{
    public class MenuComboGroupProductDTO
    {
        public int ID { get; set; }
        public int ProductID { get; set; }
        public string ProductExternalID { get; set; }
        public int? ProductSizeID { get; set; }
        public string ProductSizeExternalID { get; set; }
    }
}
