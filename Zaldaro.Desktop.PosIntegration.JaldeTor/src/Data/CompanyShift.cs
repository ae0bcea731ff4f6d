/*
 * Named shift with start and end times, linked to a company through a nullable CompanyID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("CompanyShift")]
    public class CompanyShift
    {
        [Key]
        public int ShiftID { get; set; }

        /// <summary>
        /// Nullable and not constrained here, so a shift may belong to no company.
        /// </summary>
        public int? CompanyID { get; set; }

        [StringLength(50)]
        public string ShiftName { get; set; }

        /// <summary>
        /// Start and end times are both nullable DateTime values, so a shift may lack either bound.
        /// </summary>
        public DateTime? ShiftFrom { get; set; }

        public DateTime? ShiftTo { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
