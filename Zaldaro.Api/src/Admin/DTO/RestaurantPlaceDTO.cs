namespace Zaldaro.Api.Admin.DTO
{
    /// <summary>
    /// A table of the restaurant, as an order names it and as Table/Import sends it.
    /// </summary>
    public class RestaurantTableDTO
    {
        public int ID { get; set; }
        public string ExternalID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
    }

    public class RestaurantRoomDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public class RestaurantSeatDTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
