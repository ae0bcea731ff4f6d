/*
 * Maps a terminal row. Its identity is the combination of ID, name and deleted flag, and the
 * column orders set the key order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class TerminalNames
    {
        [Key]
        [Column(Order = 0)]
        public int TerminalID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string TerminalName { get; set; }

        /// <summary>
        /// IsDeleted is part of the key, so EF6 cannot change it on a tracked row the way it
        /// updates an ordinary property.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public bool IsDeleted { get; set; }
    }
}
