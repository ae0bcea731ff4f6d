/*
 * Workstation-level settings for the POS, covering colours, fonts, payment defaults, transaction
 * labels, password prompts, order queue timing and printing. Many values that look numeric, such
 * as percentages, charges and surcharges, are stored as text of up to 50 characters, so any
 * arithmetic on them requires parsing first. Every field besides the key is nullable, so each one
 * can be null and the reader must supply its own default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    /// <summary>
    /// Has no [Table] attribute, so the table name comes from the context's naming conventions
    /// rather than from this class.
    /// </summary>
    public class CompanySetUpSettings
    {
        [Key]
        public int SettingID { get; set; }

        /// <summary>
        /// Nullable, so a settings row need not be tied to any workstation.
        /// </summary>
        public int? WorkStationID { get; set; }

        /// <summary>
        /// Colour values are stored here as text, unlike ColorSet, which holds numeric component
        /// values.
        /// </summary>
        [StringLength(50)]
        public string OptionPanelColor { get; set; }

        [StringLength(50)]
        public string OptionButtonColor { get; set; }

        [StringLength(50)]
        public string OptionButtonFontColor { get; set; }

        /// <summary>
        /// Font sizes are nullable ints, unlike the colour fields, which are text.
        /// </summary>
        public int? OptionButtonFontSize { get; set; }

        [StringLength(50)]
        public string SubItemPanelColor { get; set; }

        [StringLength(50)]
        public string SubItemButtonColor { get; set; }

        [StringLength(50)]
        public string SubItemButtonFontColor { get; set; }

        public int? SubItemButtonFontSize { get; set; }

        public bool? IsLargeMenuLayout { get; set; }

        [StringLength(50)]
        public string LargeMenuColour { get; set; }

        [StringLength(50)]
        public string HomePageButtonColour { get; set; }

        [StringLength(50)]
        public string MainItemPanelColour { get; set; }

        [StringLength(50)]
        public string CategoryPanelColour { get; set; }

        [StringLength(50)]
        public string LargeScreenFont { get; set; }

        [StringLength(50)]
        public string SmallScreenFont { get; set; }

        public bool? IsUseSolidColourForProductItem { get; set; }

        public bool? IsPostCodeDisplayHouseNo { get; set; }

        public bool? IsUseLocalPostCode { get; set; }

        public bool? IsWantToTableUsed { get; set; }

        /// <summary>
        /// A charge held as text, so it needs parsing before use in any calculation.
        /// </summary>
        [StringLength(50)]
        public string SeviceChargForEatingIn { get; set; }

        public bool? IsExcludeServiceChargeFromDiscount { get; set; }

        public bool? IsUserNeedLogin { get; set; }

        [StringLength(50)]
        public string PointSystemUsed { get; set; }

        public int? ResetPointsOn { get; set; }

        public int? RefreshKitchOrderInSecond { get; set; }

        /// <summary>
        /// Typed as full DateTime?, so both date and time parts are stored even for a daily opening
        /// time.
        /// </summary>
        public DateTime? ShopOpeningTime { get; set; }

        public DateTime? ShopClosingTime { get; set; }

        public bool? IsUseMemberScheme { get; set; }

        [StringLength(50)]
        public string DiscountInPercentage { get; set; }

        [StringLength(50)]
        public string TelephoneAreaCode { get; set; }

        [StringLength(50)]
        public string DefaultPostCode { get; set; }

        public bool? IsUsePaymentMethod { get; set; }

        /// <summary>
        /// The surcharge percentage allows 50 characters, while the surcharge amount below allows
        /// only 10.
        /// </summary>
        [StringLength(50)]
        public string SurchargePercForCCPayment { get; set; }

        /// <summary>
        /// Capped at 10 characters, the shortest limit in this class.
        /// </summary>
        [StringLength(10)]
        public string SurchargeAmtForCCPayment { get; set; }

        [StringLength(50)]
        public string TakeAwayDefaultPaymentMethod { get; set; }

        [StringLength(50)]
        public string CollectionDefaultPaymentMethod { get; set; }

        [StringLength(50)]
        public string DeliveryDefaultPaymentMethod { get; set; }

        [StringLength(50)]
        public string EatInDefaultPaymentMethod { get; set; }

        public bool? IsDisplayPrevOrder { get; set; }

        public bool? IsOpenTillDriverPayment { get; set; }

        [StringLength(50)]
        public string DeliveryTransacDescription { get; set; }

        [StringLength(50)]
        public string CollectionTransacDescription { get; set; }

        [StringLength(50)]
        public string TakeawayTransacDescription { get; set; }

        [StringLength(50)]
        public string EatInTransacDescription { get; set; }

        [StringLength(50)]
        public string WebDelTransacDescription { get; set; }

        [StringLength(50)]
        public string WebColTransacDescription { get; set; }

        /// <summary>
        /// Each password prompt has its own nullable flag, so null is a third state distinct from
        /// true and false.
        /// </summary>
        public bool? IsPasswordForDriverFloatButton { get; set; }

        public bool? IsPasswordForDriverPaymentButton { get; set; }

        public bool? IsPasswordForTakingsButton { get; set; }

        public bool? IsPasswordForEditOrderButton { get; set; }

        public bool? IsPasswordForDriverAnalysis { get; set; }

        public bool? IsPasswordForAddEditOrderLine { get; set; }

        public bool? IsPasswordForExportToExcel { get; set; }

        public bool? IsPasswordForDiscount { get; set; }

        public bool? IsPasswordForTimeSheet { get; set; }

        public bool? IsPasswordForCancelOrderButton { get; set; }

        public bool? IsPasswordForMaintenanceButton { get; set; }

        /// <summary>
        /// Stored as text, like the other charge fields.
        /// </summary>
        [StringLength(50)]
        public string ForHalfAndHalfCharg { get; set; }

        /// <summary>
        /// Prefix strings that sit apart from the customization text.
        /// </summary>
        [StringLength(50)]
        public string YesPrefix { get; set; }

        [StringLength(50)]
        public string NoPrefix { get; set; }

        /// <summary>
        /// A bare nullable int; its unit is not given here.
        /// </summary>
        public int? LeaveOrdersInTheQueueFor { get; set; }

        public int? DisplayOrderLastingMoreThan { get; set; }

        [StringLength(50)]
        public string OrderColorInOrderQueue { get; set; }

        /// <summary>
        /// A count held apart from the CompanyShift rows, so it is not derived from them.
        /// </summary>
        public int? NoOfShift { get; set; }

        public bool? OpenTillOnShiftEnd { get; set; }

        [StringLength(50)]
        public string TransactionTypeOfDeliveryTillMc { get; set; }

        [StringLength(50)]
        public string MsgForTransactionType { get; set; }

        public bool? IsPrintFreeOptionSameLine { get; set; }

        public bool? IsResetOrderNoDaily { get; set; }

        public bool? IsAskCustNameForCollection { get; set; }

        public bool? IsSaveCustDetailForCollection { get; set; }

        public bool? IsAskCustNameForTakeAway { get; set; }

        public bool? IsGroupOrderPrintOut { get; set; }

        public bool? IsSaveReasonForCancelledOrder { get; set; }

        public bool? IsSaveCancelledOrder { get; set; }

        public bool? IsTrackStock { get; set; }

        public bool? IsPrintItemLabels { get; set; }

        /// <summary>
        /// A percentage stored as text, beside DiscountInPercentage above.
        /// </summary>
        [StringLength(50)]
        public string DefaultDicountPercentage { get; set; }

        /// <summary>
        /// Nullable, so a null flag must be read as either deleted or not deleted.
        /// </summary>
        public bool? IsDeleted { get; set; }
    }
}
