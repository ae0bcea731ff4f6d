/*
 * Holds a state or province as an ID and a name.
 */
namespace Zaldaro.Api.Admin.DTO
{
    public class StateProvinceDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
