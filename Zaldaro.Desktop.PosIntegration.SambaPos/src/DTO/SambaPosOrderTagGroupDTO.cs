using System.Collections.Generic;

namespace Zaldaro.Desktop.PosIntegration.SambaPos.DTO
{
    /// <summary>
    /// An order tag group of a product or portion, as getOrderTagGroups returns it; it becomes one
    /// menu option, and its tags the option's values.
    /// </summary>
    public class SambaPosOrderTagGroupDTO
    {
        public int id { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public int min { get; set; }
        public int max { get; set; }
        public bool hidden { get; set; }
        public List<SambaPosOrderTagDTO> tags { get; set; }
    }

    public class SambaPosOrderTagDTO
    {
        public int id { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string description { get; set; }
        public string header { get; set; }
        public decimal price { get; set; }
        public decimal rate { get; set; }
        public string filter { get; set; }
        public int maxQuantity { get; set; }
    }
}
