/*
 * Spend-over offers with numeric bounds, distinct from SpendOverOffer: OfferID is the key through
 * [Key], and the context makes MinOrderValue, MaxOrderValue and DiscountPercentage decimal(10,2).
 * The flags are nullable, so a filter such as IsWeb == true skips rows where the flag is null.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class SpendOverOffers
    {
        [Key]
        public int OfferID { get; set; }
    
        public Nullable<decimal> MinOrderValue { get; set; }
    
        public Nullable<decimal> MaxOrderValue { get; set; }
    
        [StringLength(500)]
        public string Preferences { get; set; }
    
        [StringLength(100)]
        public string DefaultPreference { get; set; }
    
        public Nullable<bool> IsDeleted { get; set; }
    
        public Nullable<decimal> DiscountPercentage { get; set; }
    
        public Nullable<int> OfferType { get; set; }
    
        public Nullable<bool> IsWeb { get; set; }

        public Nullable<bool> IsStore { get; set; }
    }
}
