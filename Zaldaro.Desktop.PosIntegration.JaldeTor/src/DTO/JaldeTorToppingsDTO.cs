/*
 * Topping row under a custom category, with the same shape as the dressing and special instruction
 * rows.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorToppingsDTO
    {
        public int ToppingID { get; set; }
        public int CatID { get; set; }
        public string Description { get; set; }
        public int Position { get; set; }
        public decimal DefaultPrice { get; set; }
        public bool IsDeleted { get; set; }
    }
}
