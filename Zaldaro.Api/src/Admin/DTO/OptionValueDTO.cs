/*
 * One option choice with its own decimal price and external ID.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class OptionValueDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
    }
}
