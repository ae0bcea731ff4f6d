/*
 * Holds panel and button display settings keyed by DisplaySettingID through [Key]. Colours are
 * stored as text of up to 50 characters, and a null ButtonFontSize means no size is stored.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SubItemPanelDisplay")]
    public class SubItemPanelDisplay
    {
        [Key]
        public int DisplaySettingID { get; set; }
    
        [StringLength(50)]
        public string PanelColor { get; set; }
    
        [StringLength(50)]
        public string ButtonColor { get; set; }
    
        [StringLength(50)]
        public string ButtonFontColor { get; set; }
    
        public Nullable<int> ButtonFontSize { get; set; }
    }
}
