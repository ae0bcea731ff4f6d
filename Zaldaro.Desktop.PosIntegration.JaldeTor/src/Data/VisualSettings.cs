/*
 * Stores a named set of display measurements for font, width and height, each held as a nullable
 * LS integer and a nullable SS integer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class VisualSettings
    {
        [Key]
        public int SettingID { get; set; }

        [StringLength(100)]
        public string Description { get; set; }

        /// <summary>
        /// Each LS and SS value is an independent column, and no rule here ties a pair together.
        /// </summary>
        public int? LSFont { get; set; }

        public int? SSFont { get; set; }

        public int? LSWidth { get; set; }

        public int? SSWidth { get; set; }

        public int? LSHeight { get; set; }

        public int? SSHeight { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
