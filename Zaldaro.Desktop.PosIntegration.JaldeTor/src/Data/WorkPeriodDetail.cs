/*
 * Logs one amount with a reason against a work period, together with its type code, user and
 * creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("WorkPeriodDetail")]
    public class WorkPeriodDetail
    {
        public int WorkPeriodDetailID { get; set; }

        /// <summary>
        /// Links to WorkPeriod by both ID and number as plain copied values; with no navigation
        /// property, EF enforces neither link.
        /// </summary>
        public int? WorkPeriodID { get; set; }

        [StringLength(50)]
        public string WorkPeriodNumber { get; set; }

        public decimal? Amount { get; set; }

        [StringLength(500)]
        public string Reason { get; set; }

        public int? WPType { get; set; }

        public int? UserID { get; set; }

        public DateTime? CreateDate { get; set; }
    }
}
