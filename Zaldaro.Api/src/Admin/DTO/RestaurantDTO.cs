/*
 * Minimal restaurant identity, plus whether it is open.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class RestaurantDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool IsOpen { get; set; }
    }
}
