/*
 * Holds one address as flat strings ready to show or print. The district, city and province arrive
 * as names, so a screen can show them without looking anything up.
 */
namespace Zaldaro.Api.Admin.DTO
{
    /// <summary>
    /// A delivery address, with the district, city and province names spelled out.
    /// </summary>
    public class CustomerAddressDTO
    {
        public int ID { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string BuildingNo { get; set; }
        public string Floor { get; set; }
        public string ApartmentNo { get; set; }
        public string PostalCode { get; set; }
        public string DistrictName { get; set; }
        public string CityTownName { get; set; }
        public string StateProvinceName { get; set; }
        public string Directions { get; set; }
        public string Phone { get; set; }
    }
}
