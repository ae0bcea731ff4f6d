/*
 * Holds one employee's clock-in and clock-out record, mapped to the TimeSheet table; every column
 * except the key is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("TimeSheet")]
    public class TimeSheet
    {
        public int TimeSheetId { get; set; }

        public int? EmployeeID { get; set; }

        public DateTime? ClockingTimeIn { get; set; }

        public DateTime? ClockingTimeOut { get; set; }

        /// <summary>
        /// Elapsed hours and minutes are stored columns, and nothing in this class derives them
        /// from the clocking times.
        /// </summary>
        public int? TimeElapsedHr { get; set; }

        public int? TimeElapsedMin { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
