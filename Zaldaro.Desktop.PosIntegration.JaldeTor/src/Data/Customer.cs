/*
 * Customer table mapping with name, single-field address, phones, points and join dates.
 * CustomerAddress rows refer back to it through customerId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Customer")]
    public class Customer
    {
        /// <summary>
        /// Has no [Key] attribute; it matches the ClassName plus ID pattern that Entity Framework
        /// conventions take as the key.
        /// </summary>
        public int CustomerID { get; set; }

        [StringLength(50)]
        public string Title { get; set; }

        [StringLength(50)]
        public string C_FName { get; set; }

        [StringLength(50)]
        public string C_SurName { get; set; }

        /// <summary>
        /// A 500-character free-text address, separate from the structured CustomerAddress rows.
        /// </summary>
        [StringLength(500)]
        public string Address { get; set; }

        /// <summary>
        /// One of the few non-nullable flags, so it always holds true or false.
        /// </summary>
        public bool IsMember { get; set; }

        [StringLength(50)]
        public string PostCode { get; set; }

        /// <summary>
        /// Stored as text of up to 50 characters.
        /// </summary>
        [StringLength(50)]
        public string A_to_ZCode { get; set; }

        [StringLength(50)]
        public string Telephone1 { get; set; }

        [StringLength(50)]
        public string Telephone2 { get; set; }

        [StringLength(50)]
        public string Telephone3 { get; set; }

        /// <summary>
        /// Points are stored as text, so any increase or reset of points needs parsing.
        /// </summary>
        [StringLength(50)]
        public string NoOfPoints { get; set; }

        /// <summary>
        /// Text like NoOfPoints, not a numeric type.
        /// </summary>
        [StringLength(50)]
        public string DeliveryChange { get; set; }

        [StringLength(50)]
        public string EmailAddress { get; set; }

        [StringLength(1000)]
        public string Comments { get; set; }

        public DateTime? DateJoined { get; set; }

        public DateTime? LastOrderDate { get; set; }

        /// <summary>
        /// Stored as text; CustomerAddress also has its own distance field.
        /// </summary>
        [StringLength(50)]
        public string Distance { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
