/*
 * Special instruction row under a custom category, laid out like the toppings and dressings rows.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.DTO
{
    public class JaldeTorSpecialInstructionDTO
    {
        public int InstructionID { get; set; }
        public int CatID { get; set; }
        public string Description { get; set; }
        public int Position { get; set; }
        public decimal DefaultPrice { get; set; }
        public bool IsDeleted { get; set; }
    }
}
