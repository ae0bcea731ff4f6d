/*
 * Maps offer scope rows keyed by OfferScopeID; every other column, including CustomOfferID, is a
 * nullable integer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("OfferScope")]
    public class OfferScope
    {
        public int OfferScopeID { get; set; }

        public int? CustomOfferID { get; set; }

        public int? OfferFor { get; set; }

        public int? SourceID { get; set; }

        public int? ItemQuantity { get; set; }
    }
}
