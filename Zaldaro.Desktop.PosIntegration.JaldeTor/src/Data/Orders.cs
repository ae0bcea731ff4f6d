/*
 * Maps order headers keyed by OrderID. [Key] is needed because the class name Orders does not
 * match that property. Nearly every column is nullable, including amounts, dates, staff ids and
 * flags, so code that totals or compares them must decide how to treat null. No Table attribute is
 * given, so the table name follows the mapping convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class Orders
    {
        [Key]
        public int OrderID { get; set; }

        /// <summary>
        /// OrderType and PayMode are bytes (0 to 255), while OrderMode and OrderStatus are ints;
        /// the code that reads them decides what each value means.
        /// </summary>
        public byte? OrderType { get; set; }

        [StringLength(50)]
        public string Description { get; set; }

        public System.DateTime? OrderDate { get; set; }

        public decimal? OrderAmount { get; set; }

        public bool? IsDiscount { get; set; }

        public bool? IsDelivered { get; set; }

        public System.DateTime? OrderWantedOn { get; set; }

        public int? OrderDuration { get; set; }

        public int? CustomerID { get; set; }

        public bool? IsDeleted { get; set; }

        public int? OrderMode { get; set; }

        /// <summary>
        /// The staff columns are plain nullable ints, not navigation properties, so loading an
        /// order loads no employee rows.
        /// </summary>
        public int? OrderTakenBy { get; set; }

        public int? OrderCashCollectedBy { get; set; }

        public decimal? DeliveryCharges { get; set; }

        public int? OrderDeliveredBy { get; set; }

        public int? OrderProcessedBy { get; set; }

        public int? OrderStatus { get; set; }

        public System.DateTime? OrderTakenTime { get; set; }

        public System.DateTime? OrderDeliveredTime { get; set; }

        public byte? PayMode { get; set; }

        public decimal? CustomerPaid { get; set; }

        public decimal? ChangeAmount { get; set; }

        [StringLength(50)]
        public string Preference { get; set; }

        [StringLength(50)]
        public string CustomOfferAppliedonOrder { get; set; }

        public decimal? TotalSavedOfferPrice { get; set; }

        public decimal? n_OrderTotal { get; set; }

        public int? WebOrderID { get; set; }

        [StringLength(500)]
        public string OrderDeliveryAddress { get; set; }

        [StringLength(500)]
        public string OrderInstruction { get; set; }

        [StringLength(50)]
        public string Distance { get; set; }

        /// <summary>
        /// Surcharge and SurchargePercentage are stored separately. IsSurchargeAdded is nullable,
        /// so an unset flag is distinct from false.
        /// </summary>
        public decimal? Surcharge { get; set; }

        public decimal? SurchargePercentage { get; set; }

        public bool? IsSurchargeAdded { get; set; }

        public int? OrderNumber { get; set; }

        [StringLength(50)]
        public string WorkPeriodNumber { get; set; }

        public decimal? FinalAmount { get; set; }

        public int? VoucherID { get; set; }

        public decimal? VoucherAmt { get; set; }

        [StringLength(50)]
        public string VoucherCode { get; set; }
    }
}
