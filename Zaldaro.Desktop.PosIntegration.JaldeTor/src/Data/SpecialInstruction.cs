/*
 * Maps one row of the SpecialInstruction table. InstructionID needs [Key] because its name does
 * not follow EF's key-naming convention. The price appears twice: Price is text of up to 50
 * characters, and DefaultPrice is a decimal(10,2) set in the context.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SpecialInstruction")]
    public class SpecialInstruction
    {
        [Key]
        public int InstructionID { get; set; }
    
        [StringLength(50)]
        public string Description { get; set; }
    
        public Nullable<int> Position { get; set; }
    
        [StringLength(50)]
        public string Price { get; set; }
    
        public Nullable<bool> IsDeleted { get; set; }
    
        [Column(TypeName = "image")]
        public byte[] icon { get; set; }
    
        public Nullable<decimal> DefaultPrice { get; set; }
    
        public Nullable<int> CatID { get; set; }

        [StringLength(50)]
        public string CatName { get; set; }
    }
}
