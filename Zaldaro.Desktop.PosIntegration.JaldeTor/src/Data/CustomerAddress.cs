/*
 * Structured customer address with house number, two lines and a postcode, linked to a customer by
 * customerId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("CustomerAddress")]
    public class CustomerAddress
    {
        /// <summary>
        /// Uses camelCase names, unlike the other entities, and is marked as the key explicitly.
        /// </summary>
        [Key]
        public int custAddrId { get; set; }

        [StringLength(50)]
        public string addressType { get; set; }

        [StringLength(50)]
        public string houseNo { get; set; }

        [StringLength(50)]
        public string firstAddressLine { get; set; }

        [StringLength(50)]
        public string secondAddressLine { get; set; }

        [StringLength(50)]
        public string postCode { get; set; }

        public DateTime? updatedDate { get; set; }

        /// <summary>
        /// Nullable, so an address row may exist with no customer set.
        /// </summary>
        public int? customerId { get; set; }

        [StringLength(50)]
        public string distance { get; set; }
    }
}
