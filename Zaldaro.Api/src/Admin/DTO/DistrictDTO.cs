/*
 * Holds a district with its name and its parent city or town.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class DistrictDTO
    {
        public int ID { get; set; }
        public CityTownDTO CityTown { get; set; }
        public string Name { get; set; }
    }
}
