/*
 * Maps named options under an offer, linked by a nullable OfferID that shares its name with the
 * Offer key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OfferOption")]
    public class OfferOption
    {
        public int OfferOptionID { get; set; }

        public int? OfferID { get; set; }

        [StringLength(50)]
        public string OfferOptionName { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
