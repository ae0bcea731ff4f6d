/*
 * Maps a row of the Discount table, keyed by DiscountID, to one object per discount.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Discount")]
    public class Discount
    {
        public int DiscountID { get; set; }

        /// <summary>
        /// Required plus StringLength(50) means validation rejects a null or empty type and any
        /// name longer than 50 characters.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string DiscountType { get; set; }

        public bool? IsPercentage { get; set; }

        public decimal Value { get; set; }

        public bool? IsDeleted { get; set; }

        public byte? DiscountFor { get; set; }
    }
}
