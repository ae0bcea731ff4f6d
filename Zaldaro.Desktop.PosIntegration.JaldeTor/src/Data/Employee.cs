/*
 * Maps an employee row: contact details, login fields and a long run of non-nullable bool flags,
 * each of which starts as false on a new object. Among the value-type fields, only DesignationID
 * and IsDeleted are nullable, so code that reads those two must handle null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("Employee")]
    public class Employee
    {
        public int EmployeeID { get; set; }

        [StringLength(50)]
        public string EmployeeName { get; set; }

        [StringLength(50)]
        public string Telephone1 { get; set; }

        [StringLength(50)]
        public string Telephone2 { get; set; }

        public int? DesignationID { get; set; }

        /// <summary>
        /// Held as text of up to 50 characters rather than as a number. Any pay calculation has to
        /// parse it and cope with values that do not parse.
        /// </summary>
        [StringLength(50)]
        public string HourlyRate { get; set; }

        [StringLength(50)]
        public string UserId { get; set; }

        [StringLength(50)]
        public string Password { get; set; }

        /// <summary>
        /// Each flag from here on is a plain bool that maps to a non-null column, so every saved
        /// row carries true or false for all of them.
        /// </summary>
        public bool IsDriver { get; set; }

        public bool IsActive { get; set; }

        public bool IsIVisionSetup { get; set; }

        public bool IsOpenTill { get; set; }

        public bool IsDriverPayment { get; set; }

        public bool IsCancelOrder { get; set; }

        public bool IsDriverFloat { get; set; }

        public bool IsEditOrder { get; set; }

        public bool IsTakingsScreen { get; set; }

        public bool IsQuickPriceChange { get; set; }

        public bool IsTidyUpData { get; set; }

        public bool IsDiscounts { get; set; }

        public bool IsDriverAnalysis { get; set; }

        public bool IsAddChangeOrderLines { get; set; }

        public bool IsExportDataToExcel { get; set; }

        public bool IsTimeSheetScreen { get; set; }

        public bool IsMaintenanceSrceen { get; set; }

        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Raw bytes in a SQL Server image column; unlike the flags around it, this may be null.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] icon { get; set; }

        public bool IsDeleteOrder { get; set; }

        public bool IsDriverFinish { get; set; }

        public bool IsDriverUnAssign { get; set; }

        public bool IsWorkPeriod { get; set; }

        public bool IsAnalyseWorkPeriod { get; set; }

        public bool IsOpeningAmount { get; set; }

        public bool IsAddCashdrop { get; set; }

        public bool IsAddPayout { get; set; }

        public bool IsGenerateYReport { get; set; }

        public bool IsGenerateZReport { get; set; }

        public bool IsFindCustomer { get; set; }
    }
}
