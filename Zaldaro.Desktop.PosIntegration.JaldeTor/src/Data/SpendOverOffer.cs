/*
 * Maps the SpendOverOffer table, with SpendOverOfferID as the key by EF's type-name-plus-Id
 * convention. SpendValue is held as text rather than as a number, so comparing it with an order
 * total needs parsing first.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SpendOverOffer")]
    public class SpendOverOffer
    {
        public int SpendOverOfferID { get; set; }
    
        public Nullable<int> WorkStationID { get; set; }
    
        [StringLength(50)]
        public string SpendValue { get; set; }
    
        [StringLength(50)]
        public string FreeItemDescription { get; set; }
    
        public Nullable<bool> IsAvailableForOtherOfferOrMealDeal { get; set; }
    
        public Nullable<bool> IsDeleted { get; set; }
    
        public Nullable<bool> IsWeb { get; set; }
    }
}
