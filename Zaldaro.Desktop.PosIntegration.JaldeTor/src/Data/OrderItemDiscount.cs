/*
 * Maps discounts applied to single order lines, with a five-part key in Column(Order) sequence
 * that ends with the decimal Value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OrderItemDiscount")]
    public class OrderItemDiscount
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SrNo { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int OrderID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int OrderItemID { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DiscountID { get; set; }

        /// <summary>
        /// Because Value is part of the key, two rows with the same SrNo, order, item and discount
        /// but values of 5 and 10 are different rows. Changing Value therefore gives a new key
        /// rather than an update.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        public decimal Value { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
