/*
 * Delivery charge settings tied to a workstation, with charge, distance and minimum order all
 * stored as text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("DeliveryChargeDetail")]
    public class DeliveryChargeDetail
    {
        [Key]
        public int DeliveryChargeID { get; set; }

        /// <summary>
        /// Nullable, so a charge row need not belong to any workstation.
        /// </summary>
        public int? WorkStationID { get; set; }

        /// <summary>
        /// Charge, distance and minimum order are text, unlike the decimal ranges in
        /// DeliveryCharges, so they need parsing before comparison.
        /// </summary>
        [StringLength(50)]
        public string DeliveryChargeValue { get; set; }

        [StringLength(50)]
        public string DeliveryDistance { get; set; }

        [StringLength(50)]
        public string MinimumOrderValue { get; set; }

        [StringLength(50)]
        public string MinimunOrderChargeMsg { get; set; }

        [StringLength(50)]
        public string FreeDeliveryMsg { get; set; }

        /// <summary>
        /// Kept as a nullable int, while the other values in this row are text.
        /// </summary>
        public int? DeliveryChargeRoundedUpto { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
