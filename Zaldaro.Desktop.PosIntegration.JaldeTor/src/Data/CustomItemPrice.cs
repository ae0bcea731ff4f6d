/*
 * Price table whose whole row forms its primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("CustomItemPrice")]
    public class CustomItemPrice
    {
        /// <summary>
        /// Four [Key] columns with Column(Order) values from 0 to 3 build a composite key in that
        /// order; every id part is a byte, limited to 0 through 255.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public byte PriceFor { get; set; }

        [Key]
        [Column(Order = 1)]
        public byte CategoryID { get; set; }

        [Key]
        [Column(Order = 2)]
        public byte SourceID { get; set; }

        /// <summary>
        /// Price is part of the key, so two rows that differ only in price count as separate rows;
        /// for example, (1,2,3,4.50) and (1,2,3,5.00) can both exist.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        public decimal Price { get; set; }
    }
}
