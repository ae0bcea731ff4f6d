/*
 * Named colour row whose three component values are each nullable ints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ColorSet")]
    public class ColorSet
    {
        [Key]
        public int ColorID { get; set; }

        [StringLength(50)]
        public string ColorName { get; set; }

        /// <summary>
        /// Nullable, so a row may hold only some of the three values.
        /// </summary>
        public int? ValueA { get; set; }

        public int? ValueB { get; set; }

        public int? ValueG { get; set; }

        public string Description { get; set; }

        public DateTime? UpdateDate { get; set; }
    }
}
