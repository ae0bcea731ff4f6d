/*
 * Assigns a printer to a workstation along with the document to print, the copy count and the
 * kitchen printing options.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    [Table("WorkStationPrinterSetUp")]
    public class WorkStationPrinterSetUp
    {
        /// <summary>
        /// EF's Id naming convention makes ID the key.
        /// </summary>
        public int ID { get; set; }

        public int? PrinterID { get; set; }

        public int? WorkStationID { get; set; }

        [StringLength(50)]
        public string PrinterName { get; set; }

        /// <summary>
        /// StringLength caps the path at 50 characters, and with EF6 save validation a longer path
        /// fails on SaveChanges.
        /// </summary>
        [StringLength(50)]
        public string DocumentPath { get; set; }

        public int? NumberOfCopies { get; set; }

        public bool? IsPrintFullOrder { get; set; }

        public bool? IsPromtBeforePrintingToKitchenPrinter { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
