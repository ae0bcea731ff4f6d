/*
 * Lookup table of delivery charge type names with a soft-delete flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("DeliveryChargeMaster")]
    public class DeliveryChargeMaster
    {
        [Key]
        public int DeliveryChargeTypeID { get; set; }

        [StringLength(50)]
        public string DeliveryChargeType { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
