/*
 * Delivery charge bands, each holding order value and distance ranges with an amount, all as
 * nullable decimals.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    /// <summary>
    /// Has no [Table] attribute, so the table name comes from conventions.
    /// </summary>
    public class DeliveryCharges
    {
        [Key]
        public int DeliveryChargeID { get; set; }

        /// <summary>
        /// Each bound is nullable, so a band may leave either end of a range open.
        /// </summary>
        public decimal? MinOrderValue { get; set; }

        public decimal? MaxOrderValue { get; set; }

        public decimal? MinDeliveryRange { get; set; }

        public decimal? MaxDeliveryRange { get; set; }

        public decimal? Amount { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
