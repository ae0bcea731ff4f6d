/*
 * Records one period for a register: its opening and closing times and users, its money totals,
 * and its counts of customers, no-sales and aborted transactions. It maps to the WorkPeriod table,
 * and EF's naming convention picks WorkPeriodID as the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("WorkPeriod")]
    public class WorkPeriod
    {
        public int WorkPeriodID { get; set; }

        [StringLength(50)]
        public string WorkPeriodNumber { get; set; }

        /// <summary>
        /// Status text sits beside the IsOpened and IsClosed flags, and nothing here links them, so
        /// code that changes one has to set the others itself.
        /// </summary>
        [StringLength(50)]
        public string Status { get; set; }

        [StringLength(50)]
        public string RegisterID { get; set; }

        public DateTime? OpeningTime { get; set; }

        public DateTime? ClosingTime { get; set; }

        public decimal? OpeningTotal { get; set; }

        public decimal? ClosingTotal { get; set; }

        public decimal? Sales { get; set; }

        public decimal? PaidOut { get; set; }

        public decimal? Dropped { get; set; }

        public int? CustomerCount { get; set; }

        public int? NoSalesCount { get; set; }

        public int? AbortedTransCount { get; set; }

        /// <summary>
        /// Held as an int, while the neighbouring change and money totals are decimal.
        /// </summary>
        public int? TotalTendered { get; set; }

        public decimal? TotalChange { get; set; }

        public decimal? Discounts { get; set; }

        public decimal? Delivery { get; set; }

        public decimal? DebitSurcharge { get; set; }

        /// <summary>
        /// Non-nullable bools map to NOT NULL columns and start as false, so a new WorkPeriod is
        /// neither deleted, opened nor closed until code sets them.
        /// </summary>
        public bool IsDeleted { get; set; }

        public bool IsOpened { get; set; }

        public bool IsClosed { get; set; }

        /// <summary>
        /// The user IDs are plain values with no navigation property, so EF defines no relationship
        /// for them.
        /// </summary>
        public int? OpeningUserId { get; set; }

        public int? ClosingUserId { get; set; }
    }
}
