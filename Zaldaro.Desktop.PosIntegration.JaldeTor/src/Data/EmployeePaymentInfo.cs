/*
 * Maps one payment row that refers to an employee through the nullable EmployeeID. Amount, mode,
 * date and delete flag are all optional, so a row can be saved with none of them set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("EmployeePaymentInfo")]
    public class EmployeePaymentInfo
    {
        [Key]
        public int PaymentID { get; set; }

        public int? EmployeeID { get; set; }

        public decimal? Amount { get; set; }

        [StringLength(50)]
        public string PaymentMode { get; set; }

        public DateTime? PaymentDate { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
