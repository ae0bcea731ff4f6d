/*
 * Custom offer with a date range, applicable days, store or web flags, and a buy-some-get-free
 * count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    /// <summary>
    /// Has no [Table] attribute, so the table name comes from conventions.
    /// </summary>
    public class CustomOffers
    {
        [Key]
        public int CustomOfferID { get; set; }

        [StringLength(100)]
        public string CustomOfferName { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        [StringLength(50)]
        public string ApplicableDays { get; set; }

        public bool? IsForStore { get; set; }

        public bool? IsForWeb { get; set; }

        /// <summary>
        /// A string of up to 50 characters rather than an int, so it can hold more than one id in
        /// text form; it must be parsed before matching categories.
        /// </summary>
        [StringLength(50)]
        public string CategoryId { get; set; }

        /// <summary>
        /// NumberOfCategory and GetFree are nullable ints, so either may be absent.
        /// </summary>
        public int? NumberOfCategory { get; set; }

        public int? GetFree { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
