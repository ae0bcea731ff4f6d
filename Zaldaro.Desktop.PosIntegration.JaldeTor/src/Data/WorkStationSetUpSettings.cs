/*
 * Holds all of one workstation's settings in one wide row. These cover receipt layouts and copy
 * counts, cash drawer and customer display hardware, which buttons appear, menu colours and fonts,
 * payment defaults and surcharges, transaction descriptions, password prompts, order-queue timing,
 * and printing and stock options. WorkStationPrinterSetUp rows refer to a workstation by this same
 * WorkStationID value. Every column except the key is nullable, so each reader has to supply its
 * own defaults.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    public class WorkStationSetUpSettings
    {
        /// <summary>
        /// Needs [Key] because EF's key convention looks only for Id or WorkStationSetUpSettingsId,
        /// and this name matches neither.
        /// </summary>
        [Key]
        public int WorkStationID { get; set; }

        /// <summary>
        /// A plain value; no navigation property ties it to another table.
        /// </summary>
        public int? CompanyID { get; set; }

        [StringLength(100)]
        public string WorkStationName { get; set; }

        /// <summary>
        /// Holds one receipt layout name for each order type (delivery, collection, take-away and
        /// eat-in), each capped at 50 characters.
        /// </summary>
        [StringLength(50)]
        public string DeliveryRecLayout { get; set; }

        [StringLength(50)]
        public string CollectionRecLayout { get; set; }

        [StringLength(50)]
        public string TakeAwayRecLayout { get; set; }

        [StringLength(50)]
        public string EatInRecLayout { get; set; }

        /// <summary>
        /// Delivery and collection share one copy count, eat-in has its own, and no take-away count
        /// is stored here.
        /// </summary>
        public int? NoOfCopiesForDelAndCollection { get; set; }

        public int? NoOfCopiesForEatIn { get; set; }

        /// <summary>
        /// Every bool? here has three states, and null is neither on nor off, so callers must
        /// decide how to treat it, for example with GetValueOrDefault().
        /// </summary>
        public bool? IsPostCodeSoftwareInstalled { get; set; }

        public bool? IsShopFrontWorkStation { get; set; }

        public bool? IsIncludeITochSetUpButton { get; set; }

        public bool? IsCheckForInternetOrder { get; set; }

        public bool? IsPrintCustomerTicket { get; set; }

        public bool? IsPromtBeforPrintCustTicket { get; set; }

        public bool? IsQuickSale { get; set; }

        [StringLength(50)]
        public string CallerIDType { get; set; }

        public bool? IsCashDrawerInstalled { get; set; }

        public bool? IsPasswordProtectTillOpening { get; set; }

        /// <summary>
        /// Parity and BaudRate are text while the COM port is an int, so code opening the display
        /// port must parse BaudRate (for example "9600" to 9600) and map the Parity text itself.
        /// </summary>
        [StringLength(50)]
        public string CustomerDisplayType { get; set; }

        [StringLength(50)]
        public string Parity { get; set; }

        public int? CustDisplayCOMPort { get; set; }

        [StringLength(50)]
        public string BaudRate { get; set; }

        /// <summary>
        /// Holds one nullable flag per named button, from TakeAwayButton through EatInListButton.
        /// </summary>
        public bool? TakeAwayButton { get; set; }

        public bool? EatInButton { get; set; }

        public bool? DeliveryButton { get; set; }

        public bool? CollectionButton { get; set; }

        public bool? KitchenButton { get; set; }

        public bool? AssignDriverButton { get; set; }

        public bool? DriverPaymentButton { get; set; }

        public bool? TakingsButton { get; set; }

        public bool? ListAllOrderButton { get; set; }

        public bool? FindCustomerButton { get; set; }

        public bool? DriverAnalysisButton { get; set; }

        public bool? CollectionListButton { get; set; }

        public bool? TakeAwayListButton { get; set; }

        public bool? EatInListButton { get; set; }

        /// <summary>
        /// Colours are free text of up to 50 characters, and this class fixes no format, so the
        /// writer and the reader must agree on one.
        /// </summary>
        [StringLength(50)]
        public string OptionPanelColor { get; set; }

        [StringLength(50)]
        public string OptionButtonColor { get; set; }

        [StringLength(50)]
        public string OptionButtonFontColor { get; set; }

        /// <summary>
        /// Font sizes are ints, while the font names further down are text.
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
        /// This charge, DiscountInPercentage, both card surcharges and DefaultDicountPercentage are
        /// stored as text. Each reader must therefore parse them, and a value such as "2.5" can
        /// parse differently under a culture that uses a comma as the decimal mark, unless a fixed
        /// culture is given.
        /// </summary>
        [StringLength(50)]
        public string SeviceChargForEatingIn { get; set; }

        public bool? IsExcludeServiceChargeFromDiscount { get; set; }

        public bool? IsUserNeedLogin { get; set; }

        [StringLength(50)]
        public string PointSystemUsed { get; set; }

        public int? ResetPointsOn { get; set; }

        /// <summary>
        /// Refresh and queue timings are plain ints; the type fixes no unit, so it depends on the
        /// code that reads them.
        /// </summary>
        public int? RefreshKitchOrderInSecond { get; set; }

        /// <summary>
        /// Opening and closing times are text rather than DateTime or TimeSpan, so they must be
        /// parsed before any comparison.
        /// </summary>
        [StringLength(50)]
        public string ShopOpeningTime { get; set; }

        [StringLength(50)]
        public string ShopClosingTime { get; set; }

        public bool? IsUseMemberScheme { get; set; }

        [StringLength(50)]
        public string DiscountInPercentage { get; set; }

        [StringLength(50)]
        public string TelephoneAreaCode { get; set; }

        [StringLength(50)]
        public string DefaultPostCode { get; set; }

        public bool? IsUsePaymentMethod { get; set; }

        [StringLength(50)]
        public string SurchargePercForCCPayment { get; set; }

        [StringLength(50)]
        public string SurchargeAmtForCCPayment { get; set; }

        /// <summary>
        /// Holds the default payment method per order type, as text.
        /// </summary>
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

        /// <summary>
        /// Holds a transaction description for each order type, plus separate ones for the two web
        /// order kinds.
        /// </summary>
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
        /// Each of these flags marks one action or button as requiring a password.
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

        [StringLength(50)]
        public string ForHalfAndHalfCharg { get; set; }

        /// <summary>
        /// Yes and No prefixes are free text of up to 50 characters.
        /// </summary>
        [StringLength(50)]
        public string YesPrefix { get; set; }

        [StringLength(50)]
        public string NoPrefix { get; set; }

        public int? LeaveOrdersInTheQueueFor { get; set; }

        public int? DisplayOrderLastingMoreThan { get; set; }

        [StringLength(50)]
        public string OrderColorInOrderQueue { get; set; }

        public int? NoOfShift { get; set; }

        public bool? OpenTillOnShiftEnd { get; set; }

        /// <summary>
        /// These two texts allow 500 characters, ten times the limit of most string settings here.
        /// </summary>
        [StringLength(500)]
        public string TransactionTypeOfDeliveryTillMc { get; set; }

        [StringLength(500)]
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

        [StringLength(50)]
        public string DefaultDicountPercentage { get; set; }

        /// <summary>
        /// Nullable, so a query for rows that are not deleted should test IsDeleted != true; with
        /// == false, SQL drops rows whose value is null.
        /// </summary>
        public bool? IsDeleted { get; set; }
    }
}
