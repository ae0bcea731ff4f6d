/*
 * Maps a row of StoreTiming, keyed by id through EF convention. The opening and the closing are
 * each split into an int, a minute int and a meridian string, and nothing here checks their
 * ranges. Day must be non-empty to pass validation on save.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("StoreTiming")]
    public class StoreTiming
    {
        public int id { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Day { get; set; }
    
        public int StartTime { get; set; }
    
        public int CloseTime { get; set; }
    
        public int StartMinute { get; set; }
    
        public int EndMinute { get; set; }
    
        [StringLength(50)]
        public string StartMeridian { get; set; }
    
        [StringLength(50)]
        public string CloseMeridian { get; set; }
    
        public bool isStoreClosed { get; set; }
    }
}
