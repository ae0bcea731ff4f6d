/*
 * Holds a delivery area as an ID and a name.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class OrderDeliveryAreaDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
