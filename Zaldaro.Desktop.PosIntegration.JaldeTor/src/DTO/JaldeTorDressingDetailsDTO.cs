/*
 * Dressing row for the menu payload, grouped under a custom category through CatID and carrying a
 * non-nullable default price.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorDressingDetailsDTO
    {
        public int DressingID { get; set; }
        public int CatID { get; set; }
        public string Description { get; set; }
        public int Position { get; set; }
        public decimal DefaultPrice { get; set; }
        public bool IsDeleted { get; set; }
    }
}
