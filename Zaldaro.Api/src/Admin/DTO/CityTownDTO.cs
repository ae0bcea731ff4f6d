/*
 * Holds a city or town with its name and its parent state or province.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class CityTownDTO
    {
        public int ID { get; set; }
        public StateProvinceDTO StateProvince { get; set; }
        public string Name { get; set; }
    }
}
