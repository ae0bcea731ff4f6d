/*
 * Holds one value of an option with its price, sort position and status.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class MenuOptionValueDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public int SortOrder { get; set; }
        public int Status { get; set; }
    }
}
