/*
 * Maps individual expense entries. ExpenseID is nullable and shares its name and type with the
 * ExpenseHead key, so an entry may exist without a head.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("ExpenseDetail")]
    public class ExpenseDetail
    {
        public int ExpenseDetailID { get; set; }

        public int? ExpenseID { get; set; }

        public decimal? ExpenseAmount { get; set; }

        public DateTime? ExpenseDate { get; set; }

        [StringLength(50)]
        public string Description { get; set; }

        /// <summary>
        /// The submitter is stored as free text of up to 50 characters, not as an employee key.
        /// </summary>
        [StringLength(50)]
        public string ExpenseSubmittedByUser { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
