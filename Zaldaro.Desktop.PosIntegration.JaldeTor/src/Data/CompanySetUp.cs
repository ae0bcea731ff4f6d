/*
 * Single company profile table, with most text fields capped at 50 characters and every non-key
 * field nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("CompanySetUp")]
    public class CompanySetUp
    {
        [Key]
        public int CompanyID { get; set; }

        /// <summary>
        /// Every text field here except EmailAddress is limited to 50 characters.
        /// </summary>
        [StringLength(50)]
        public string CompanyName { get; set; }

        [StringLength(50)]
        public string CompanyOwnerName { get; set; }

        [StringLength(50)]
        public string StreetAddress { get; set; }

        [StringLength(50)]
        public string City { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string Country { get; set; }

        [StringLength(50)]
        public string PostCode { get; set; }

        [StringLength(50)]
        public string Fax { get; set; }

        [StringLength(50)]
        public string Telephone1 { get; set; }

        [StringLength(50)]
        public string Telephone2 { get; set; }

        /// <summary>
        /// The only field allowed 100 characters.
        /// </summary>
        [StringLength(100)]
        public string EmailAddress { get; set; }

        [StringLength(50)]
        public string WebSiteName { get; set; }

        [StringLength(50)]
        public string RegistrationNumber { get; set; }

        public DateTime? RegistrationDate { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Nullable decimal, so a missing minimum shows up as null rather than zero.
        /// </summary>
        public decimal? MinOrderAmount { get; set; }
    }
}
