/*
 * Maps offers with an optional validity window. Either bound may be null, so date checks must
 * treat a missing OfferValidFrom or OfferValidTo as unset rather than as a date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Offer")]
    public class Offer
    {
        public int OfferID { get; set; }

        [StringLength(50)]
        public string OfferType { get; set; }

        [StringLength(50)]
        public string OfferName { get; set; }

        public bool? HasOption { get; set; }

        public DateTime? OfferValidFrom { get; set; }

        public DateTime? OfferValidTo { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
