/*
 * Maps kitchen display settings. Colours and font size are stored as text of up to 50 characters
 * each, so the reader must convert them before use.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("KitchenScreen")]
    public class KitchenScreen
    {
        public int KitchenScreenID { get; set; }

        [StringLength(50)]
        public string DeliveryTitleColor { get; set; }

        [StringLength(50)]
        public string CollectionTitleColor { get; set; }

        [StringLength(50)]
        public string TakeawayTitleColor { get; set; }

        [StringLength(50)]
        public string EatInTitleColor { get; set; }

        [StringLength(50)]
        public string GridBgColor { get; set; }

        [StringLength(50)]
        public string GridFontColor { get; set; }

        [StringLength(50)]
        public string GridFontSize { get; set; }

        [StringLength(50)]
        public string SynchroniseWithThisPrinter { get; set; }

        /// <summary>
        /// These flags and counts are nullable, so an unset value is distinct from false or zero.
        /// </summary>
        public bool? ConfirmCompletedOrder { get; set; }

        public bool? UseTheSecondLanguage { get; set; }

        /// <summary>
        /// A byte, so the screen count can only range from 0 to 255.
        /// </summary>
        public byte? NoOfScreen { get; set; }

        public int? ClockFormat { get; set; }
    }
}
