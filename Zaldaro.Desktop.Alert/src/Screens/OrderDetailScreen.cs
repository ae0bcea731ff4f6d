/*
 * Displays a single order in a fixed dialog and turns staff actions on it into print jobs or into
 * accept and reject requests to the admin API. The constructor stores the order. Load swaps the
 * designer texts for localised ones, and Shown fills the labels, customer text box and item grid
 * from the order, while the grid formats description and money cells as it draws them. Accept
 * takes an ETA either from the preset radio buttons, whose shared handler keeps _eta current, or
 * from the custom combo box, and reject takes a reason from a modal dialog. Both requests disable
 * the form and pass a callback that re-enables it on the UI thread and refreshes the main screen's
 * order lists. _isPrinted is set by a manual print or by an accept that printed, and it decides
 * whether closing a pending order asks first.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Services;
using Zaldaro.Desktop.PosIntegration.JaldeTor;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;
using Zaldaro.Desktop.PosIntegration.SambaPos;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;
using Newtonsoft.Json;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// Shows one order and lets staff print it, accept it with an ETA in minutes, or reject it with
    /// a reason. Accept and reject are sent asynchronously and answered in the *Completed
    /// callbacks.
    /// </summary>
    public class OrderDetailScreen : Form
    {
        /// <summary>
        /// Built in the constructor on a new RestClient and used for both the accept and reject
        /// requests, each of which reports back through a callback in this class.
        /// </summary>
        private readonly AdminClient _adminClient;
        /// <summary>
        /// Readonly fixes only the reference: btnApprove_Click writes Eta onto this object, and
        /// every handler reads from this one instance.
        /// </summary>
        private readonly OrderDTO _order;
        /// <summary>
        /// Used by btnPrint_Click when AppSettings.Current.PosPrinter is false, and given the order
        /// and the template source on each call.
        /// </summary>
        private readonly PrintService _printService;
        /// <summary>
        /// Used when PosPrinter is true. It was bound to the order once in the constructor, so
        /// Print takes no arguments.
        /// </summary>
        private readonly LinePrintService _linePrintService;
        /// <summary>
        /// Stays false until a print in this screen completes without throwing, or PassOnAndPrint
        /// returns true after an accept. btnClose_Click reads it to decide whether to warn.
        /// </summary>
        private bool _isPrinted;
        /// <summary>
        /// Minutes sent on accept. It stays null until a preset radio button is checked or a custom
        /// value parses, and it is copied to the order and sent unchanged.
        /// </summary>
        private byte? _eta;

        /// <summary>
        /// Owns bindingSourceOrder and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbxOrder;
        /// <summary>
        /// Read-only grid over the order items. AutoGenerateColumns is false, so only the six
        /// designer columns appear.
        /// </summary>
        private DataGridView gridOrder;
        private GroupBox gbxNote;
        private GroupBox gbxOrderDetails;
        private TextBox txtNote;
        private Button btnPrint;
        private Button btnAccept;
        private Button btnReject;
        /// <summary>
        /// Typed to OrderItemDTO in the designer and pointed at _order.Items in Shown. The grid
        /// reads its rows through it.
        /// </summary>
        private BindingSource bindingSourceOrder;
        private Button btnClose;
        private Label lblNumberOfOrdersTitle;
        private Label lblNumberOfOrders;
        private Label lblCreationDate;
        private Label lblCreationDateTitle;
        private Label lblOrderMethod;
        private Label lblOrderMethodTitle;
        private Label lblDeliveryFee;
        private Label lblDeliveryFeeTitle;
        private Label lblDiscount;
        private Label lblDiscountTitle;
        private Label lblSubTotal;
        private Label lblSubTotalTitle;
        private Label lblPaymentMethod;
        private Label lblPaymentMethodTitle;
        private TextBox txtCustomer;
        private Label lblCardSurcharge;
        private Label lblCardSurchargeTitle;
        private Label lblTax;
        private Label lblTaxTitle;
        private Label lblTotal;
        private Label lblTotalTitle;
        private Label lblUsedPoints;
        private Label lblUsedPointsTitle;
        private Label lblRestaurantName;
        private Label lblRestaurantNameTitle;
        private Label lblOrderDateTitle;
        private Label lblOrderDate;
        private Label lblServiceCharge;
        private Label lblServiceChargeTitle;
        private Label lblID;
        private Label lblOrderID;
        private GroupBox gbxOrderAccept;
        /// <summary>
        /// Has no Tag and no CheckedChanged handler, so checking it leaves _eta at the last preset
        /// until accept parses the combo box text.
        /// </summary>
        private RadioButton CustomRadioButton;
        private RadioButton Mins60RadioButton;
        private RadioButton Mins45RadioButton;
        private RadioButton Mins30RadioButton;
        private RadioButton Mins20RadioButton;
        private RadioButton Mins15RadioButton;
        private RadioButton Mins10RadioButton;
        private Label lblTip;
        private Label lblTipTitle;
        /// <summary>
        /// Editable, so staff can pick a listed value or type any text. btnApprove_Click parses
        /// that text only when the custom option is checked.
        /// </summary>
        private ComboBox CustomEtaComboBox;
        private DataGridViewTextBoxColumn colOrderName;
        private DataGridViewTextBoxColumn colOrderDescription;
        private DataGridViewTextBoxColumn colOrderQuantity;
        private DataGridViewTextBoxColumn colOrderSubTotal;
        private DataGridViewTextBoxColumn colOrderDiscount;
        private DataGridViewTextBoxColumn colOrderTotal;

        /// <summary>
        /// The print services are bound to this order before the controls are built.
        /// LinePrintService receives the order itself, so later changes such as Eta are on the same
        /// object.
        /// </summary>
        public OrderDetailScreen(OrderDTO order)
        {
            _order = order;
            _adminClient = new AdminClient(new RestClient());
            _printService = new PrintService();
            _linePrintService = new LinePrintService(_order);

            // The fields above are set before the controls exist, and Load and Shown fire later,
            // so every handler can rely on _order and both services being present.
            InitializeComponent();
        }

        /// <summary>
        /// Localised texts replace the designer defaults. The preset ETA labels are built from one
        /// format string with their minute values.
        /// </summary>
        private void OrderDetailScreen_Load(object sender, EventArgs e)
        {
            // Load runs before the form is first shown, so the designer's default texts are
            // replaced before anything is visible.
            Text = Lang.Get(LangKey.ORDER);
            lblRestaurantNameTitle.Text = Lang.Get(LangKey.LOCATION) + ":";
            lblCreationDateTitle.Text = Lang.Get(LangKey.CREATION_DATE) + ":";
            lblOrderDateTitle.Text = Lang.Get(LangKey.ORDER_DATE) + ":";
            lblNumberOfOrdersTitle.Text = Lang.Get(LangKey.NUMBER_OF_ORDERS) + ":";
            gbxOrder.Text = Lang.Get(LangKey.ORDER);
            // Header texts for the six grid columns, in the same order as their indexes 0 to 5.
            colOrderName.HeaderText = Lang.Get(LangKey.PRODUCT_NAME);
            colOrderDescription.HeaderText = Lang.Get(LangKey.PRODUCT_OPTIONS);
            colOrderQuantity.HeaderText = Lang.Get(LangKey.QUANTITY);
            colOrderSubTotal.HeaderText = Lang.Get(LangKey.SUBTOTAL);
            colOrderDiscount.HeaderText = Lang.Get(LangKey.DISCOUNT);
            colOrderTotal.HeaderText = Lang.Get(LangKey.TOTAL);
            gbxNote.Text = Lang.Get(LangKey.NOTE);
            gbxOrderDetails.Text = Lang.Get(LangKey.DELIVERY_DETAILS);
            lblOrderMethodTitle.Text = Lang.Get(LangKey.ORDER_METHOD);
            lblSubTotalTitle.Text = Lang.Get(LangKey.SUBTOTAL);
            lblDiscountTitle.Text = Lang.Get(LangKey.DISCOUNT);
            lblDeliveryFeeTitle.Text = Lang.Get(LangKey.DELIVERY_FEE);
            lblCardSurchargeTitle.Text = Lang.Get(LangKey.CARD_SURCHARGE);
            lblServiceChargeTitle.Text = Lang.Get(LangKey.SERVICE_CHARGE);
            lblTipTitle.Text = Lang.Get(LangKey.TIP);
            lblTaxTitle.Text = Lang.Get(LangKey.TAX);
            lblUsedPointsTitle.Text = Lang.Get(LangKey.USED_POINTS);
            lblTotalTitle.Text = Lang.Get(LangKey.TOTAL);
            // The ID caption is a fixed string and is not looked up through Lang.
            lblOrderID.Text = "ID :";
            btnPrint.Text = Lang.Get(LangKey.PRINT);
            btnAccept.Text = Lang.Get(LangKey.ACCEPT);
            btnReject.Text = Lang.Get(LangKey.REJECT);
            btnClose.Text = Lang.Get(LangKey.CLOSE);
            gbxOrderAccept.Text = Lang.Get(LangKey.ACCEPT);
            // ETA_MIN_FORMAT needs a {0} placeholder for the minutes. These numbers are only for
            // display, because _eta takes its value from each button's Tag.
            Mins10RadioButton.Text = String.Format(Lang.Get(LangKey.ETA_MIN_FORMAT), 10);
            Mins15RadioButton.Text = String.Format(Lang.Get(LangKey.ETA_MIN_FORMAT), 15);
            Mins20RadioButton.Text = String.Format(Lang.Get(LangKey.ETA_MIN_FORMAT), 20);
            Mins30RadioButton.Text = String.Format(Lang.Get(LangKey.ETA_MIN_FORMAT), 30);
            Mins45RadioButton.Text = String.Format(Lang.Get(LangKey.ETA_MIN_FORMAT), 45);
            Mins60RadioButton.Text = String.Format(Lang.Get(LangKey.ETA_MIN_FORMAT), 60);
            CustomRadioButton.Text = Lang.Get(LangKey.ETA_CUSTOM_MIN);
        }

        /// <summary>
        /// Callback for AdminClient.AcceptOrder. Success requires a non-null response that
        /// completed with data whose ErrorCode is 0. Any other case shows the mapped error and
        /// leaves the accept controls available for another try.
        /// </summary>
        private void AcceptOrderCompleted(RestResponse<BaseResponse> response)
        {
            // The body runs through Invoke so it executes on the form's UI thread, whatever thread
            // the request completes on.
            Invoke(new MethodInvoker(() =>
            {
                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0)
                {
                    // PassOnAndPrint receives the order with Eta already set. The |= keeps a true
                    // _isPrinted from an earlier manual print even if this call returns false.
                    _isPrinted |= AcceptedOrderService.PassOnAndPrint(_order);

                    // Both main-screen lists are reloaded through the static Instance, so the
                    // answered order can appear in the right one.
                    MainScreen.Instance.RefreshPendingOrders();
                    MainScreen.Instance.RefreshProcessedOrders();

                    // The form was disabled when the request was sent. It is enabled again here,
                    // while the accept group and reject button stay off so the order cannot be
                    // answered twice.
                    Enabled = true;
                    gbxOrderAccept.Enabled = false;
                    btnReject.Enabled = false;
                }
                else
                {
                    // A failed request leaves the accept controls enabled so staff can retry.
                    // Without response data, error code 0 is passed for the message.
                    Enabled = true;
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response?.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        /// <summary>
        /// Callback for AdminClient.RejectOrder, using the same success test as
        /// AcceptOrderCompleted.
        /// </summary>
        private void RejectOrderCompleted(RestResponse<BaseResponse> response)
        {
            Invoke(new MethodInvoker(() =>
            {
                // The form is enabled before either branch, so after an error staff can press
                // reject again without any further step.
                Enabled = true;

                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0)
                {
                    MainScreen.Instance.RefreshPendingOrders();
                    MainScreen.Instance.RefreshProcessedOrders();

                    // A rejected order is finished, so the screen closes. An accepted one stays
                    // open for printing.
                    Close();
                }
                else
                {
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response?.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        /// <summary>
        /// Uses the same success test as the other callbacks. On success the payload goes to the
        /// printer named in AppSettings.Current.Printer.
        /// </summary>
        private void PrintOutputCompleted(RestResponse<BaseResponse<string>> response)
        {
            Invoke(new MethodInvoker(() =>
            {
                Enabled = true;

                if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0)
                {
                    // The server returns the print output as Base64. It is decoded to raw bytes
                    // for the configured printer, and malformed text throws FormatException here.
                    byte[] bytes = Convert.FromBase64String(response.Data.Data);
                    // The bytes go to LinePrinter directly, not through PrintService or
                    // LinePrintService, and _isPrinted is not changed here.
                    LinePrinter.SendBytesToPrinter(AppSettings.Current.Printer, bytes);
                }
                else
                {
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response?.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        /// <summary>
        /// Shown runs after Load, once the form is visible, and fills every value field from
        /// _order. Restaurant is read for every order, so it must be non-null.
        /// </summary>
        private void OrderDetailScreen_Shown(object sender, EventArgs e)
        {
            // The accept group and reject button are hidden by default, so only pending orders can
            // be answered from this screen.
            if (_order.Status == OrderStatus.Pending)
            {
                gbxOrderAccept.Visible = true;
                btnReject.Visible = true;
            }

            lblRestaurantName.Text = _order.Restaurant.Name;
            lblID.Text = _order.ID.ToString();
            // Both dates pass through DateTimeHelper.GetDateTime, so their text follows that
            // helper's format.
            lblCreationDate.Text = DateTimeHelper.GetDateTime(_order.CreationDate);
            // A set OrderDate marks a scheduled order and is shown in red. A null date means as
            // soon as possible.
            if (_order.OrderDate.HasValue)
            {
                lblOrderDate.Text = DateTimeHelper.GetDateTime(_order.OrderDate.Value);
                lblOrderDate.ForeColor = Color.Red;
            }
            else
            {
                lblOrderDate.Text = Lang.Get(LangKey.ASAP);
            }

            // Starts empty, so the phone append further down is skipped for every method except
            // delivery.
            string customerPhone = string.Empty;

            // CustomerAddress is read only for delivery orders, which therefore need a non-null
            // address. Other methods never touch it.
            if (_order.OrderMethod == OrderMethod.Delivery)
            {
                // The address phone is kept aside here and appended after the order phone in the
                // contact line.
                customerPhone = _order.CustomerAddress.Phone;
            }

            // Contact line: the customer's name and mobile, then the order phone, then the address
            // phone, with each non-empty part after " / ". For example, name A, mobile 1 and order
            // phone 2 give "A / 1 / 2". Without a Customer, the line begins directly with " / "
            // and the first phone present.
            StringBuilder sbCustomer = new StringBuilder();
            if (_order.Customer != null)
            {
                sbCustomer.Append(_order.Customer.FullName);
                if (!string.IsNullOrEmpty(_order.Customer.Mobile))
                {
                    sbCustomer.Append($" / {_order.Customer.Mobile}");
                }
            }

            if (!string.IsNullOrEmpty(_order.Phone))
            {
                sbCustomer.Append($" / {_order.Phone}");
            }

            if (!string.IsNullOrEmpty(customerPhone))
            {
                sbCustomer.Append($" / {customerPhone}");
            }

            // The two line breaks leave a blank line between the contact line and the address
            // block.
            sbCustomer.AppendLine();
            sbCustomer.AppendLine();

            // The customer's order count is shown only for pending orders. For any other status,
            // both its title and its value are hidden.
            if (_order.Status == OrderStatus.Pending)
            {
                // A count of 1 means this is the customer's first order, which is highlighted in
                // red instead of showing the number.
                if (_order.NumberOfOrders == 1)
                {
                    lblNumberOfOrders.Text = Lang.Get(LangKey.CUSTOMERS_FIRST_ORDER);
                    lblNumberOfOrders.ForeColor = Color.Red;
                }
                else
                {
                    lblNumberOfOrders.Text = _order.NumberOfOrders.ToString();
                    lblNumberOfOrders.ForeColor = Color.Black;
                }
            }
            else
            {
                lblNumberOfOrdersTitle.Visible = false;
                lblNumberOfOrders.Visible = false;
            }

            // Delivery address block, with each part followed by a blank line: the streets, then
            // apartment, building and floor if any of the three is set, then district through
            // postal code, then directions if present.
            if (_order.OrderMethod == OrderMethod.Delivery)
            {
                // Trim drops the trailing spaces left when Street2 or Street3 is empty.
                sbCustomer.AppendLine($"{_order.CustomerAddress.Street1} {_order.CustomerAddress.Street2} {_order.CustomerAddress.Street3}".Trim());
                sbCustomer.AppendLine();

                if (!string.IsNullOrEmpty(_order.CustomerAddress.Floor) || !string.IsNullOrEmpty(_order.CustomerAddress.BuildingNo) || !string.IsNullOrEmpty(_order.CustomerAddress.ApartmentNo))
                {
                    // Once any of the three is set, all three captions are written, so an empty
                    // value leaves its caption with nothing after the colon.
                    sbCustomer.AppendLine(Lang.Get(LangKey.APARTMENT_NO) + ": " + _order.CustomerAddress.ApartmentNo + " / " + Lang.Get(LangKey.BUILDING_NO) + ": " + _order.CustomerAddress.BuildingNo + "  " + Lang.Get(LangKey.FLOOR)+ ": " + _order.CustomerAddress.Floor);
                    sbCustomer.AppendLine();
                }

                // As with the street line, Trim removes only leading and trailing spaces. An empty
                // part in the middle still leaves a double space inside the line.
                sbCustomer.AppendLine($"{_order.CustomerAddress.DistrictName} {_order.CustomerAddress.CityTownName} {_order.CustomerAddress.StateProvinceName} {_order.CustomerAddress.PostalCode}".Trim());
                sbCustomer.AppendLine();

                if (!String.IsNullOrEmpty(_order.CustomerAddress.Directions))
                {
                    sbCustomer.AppendLine(_order.CustomerAddress.Directions);
                    sbCustomer.AppendLine();
                }
            }

            // Each method branch from here on tests OrderMethod for a different value, so at most
            // one of them adds text for a given order.
            if (_order.OrderMethod == OrderMethod.EatIn)
            {
                sbCustomer.AppendLine($"{Lang.Get(LangKey.NUMBER_OF_PEOPLE)}: {_order.NumberOfPeople}");
                sbCustomer.AppendLine();
            }

            // Table, Room and Seat are each dereferenced only for their own order method and must
            // be set for that method.
            if (_order.OrderMethod == OrderMethod.TableOrder)
            {
                sbCustomer.AppendLine($"{Lang.Get(LangKey.TABLE)}: {_order.Table.Name}");
                sbCustomer.AppendLine();
            }

            if (_order.OrderMethod == OrderMethod.RoomService)
            {
                sbCustomer.AppendLine($"{Lang.Get(LangKey.ROOM)}: {_order.Room.Name}");
                sbCustomer.AppendLine();
            }

            if (_order.OrderMethod == OrderMethod.SeatService)
            {
                sbCustomer.AppendLine($"{Lang.Get(LangKey.SEAT)}: {_order.Seat.Name}");
                sbCustomer.AppendLine();
            }

            // Each customer note gets a "***" prefix and a following blank line. A Customer with a
            // null Notes list adds nothing.
            if (_order.Customer != null && _order.Customer.Notes != null)
            {
                foreach (CustomerNoteDTO customerNote in _order.Customer.Notes)
                {
                    sbCustomer.AppendLine($"*** {customerNote.Note}");
                    sbCustomer.AppendLine();
                }
            }

            // The text box receives the finished text in one assignment, after every branch above
            // has appended its part.
            txtCustomer.Text = sbCustomer.ToString();
            // Binding the item list fills the grid, which then calls gridOrder_CellFormatting for
            // cells as it draws them.
            bindingSourceOrder.DataSource = _order.Items;
            txtNote.Text = _order.Note;
            // Load set this title without a colon, and it is set again here with one. The payment
            // title is set only here.
            lblOrderMethodTitle.Text = Lang.Get(LangKey.ORDER_METHOD) + ":";
            lblOrderMethod.Text = EnumHelper.OrderMethodToString(_order.OrderMethod);
            lblPaymentMethodTitle.Text = Lang.Get(LangKey.PAYMENT_METHOD) + ":";
            // A null PaymentMethod shows as an empty label instead of being dereferenced.
            lblPaymentMethod.Text = _order.PaymentMethod != null ? _order.PaymentMethod.Name : string.Empty;
            // "0.00" always shows two decimals, e.g. 12.5 becomes "12.50", using the current
            // culture's separator.
            lblSubTotal.Text = _order.SubTotal.ToString("0.00");
            lblDeliveryFee.Text = _order.DeliveryFee.ToString("0.00");
            lblCardSurcharge.Text = _order.CardSurcharge.ToString("0.00");
            lblServiceCharge.Text = _order.ServiceCharge.ToString("0.00");
            lblTip.Text = _order.Tip.ToString("0.00");
            lblUsedPoints.Text = _order.UsedPoints.ToString("0.00");
            lblDiscount.Text = _order.Discount.ToString("0.00");
            // Tax is read through a nested Tax object, which must be non-null.
            lblTax.Text = _order.Tax.Tax.ToString("0.00");
            lblTotal.Text = _order.Total.ToString("0.00");
        }

        /// <summary>
        /// Runs for each cell the grid formats. Changing e.Value affects only the display, and the
        /// bound OrderItemDTO keeps its own values.
        /// </summary>
        private void gridOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 1 is colOrderDescription. An item's own note is shown under its options in
            // the same wrapping cell.
            if (e.ColumnIndex == 1)
            {
                // Rows are looked up by position in _order.Items, so grid rows must stay in the
                // same order as the list. Sorting or filtering the binding would attach a note to
                // the wrong item.
                OrderItemDTO orderItem = _order.Items[e.RowIndex];

                if (!String.IsNullOrEmpty(orderItem.Note))
                {
                    // For example, options "Large" with note "No onions" give "Large", two
                    // line-break pairs, then the localised note caption and ": No onions". The
                    // column wraps, and rows size to their cells, so the row grows to show the
                    // extra lines.
                    e.Value = $"{e.Value?.ToString()}\n\r\n\r{Lang.Get(LangKey.NOTE)}: {orderItem.Note}";
                }
            }

            // Mono's grid also asks for cells not yet bound, with no value.
            if ((e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5) && e.Value != null)
            {
                // Columns 3 to 5 follow the AddRange order, SubTotal, Discount then Total. The cast
                // assumes the bound value is a decimal and throws if it is anything else.
                e.Value = CurrencyHelper.GetFormatted((decimal)e.Value, false);
                // FormattingApplied tells the grid the value is final, so it adds none of its own
                // formatting on top.
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// The print path is chosen from settings on every click, so a change to PosPrinter takes
        /// effect without reopening the screen.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppSettings.Current.PosPrinter)
                {
                    _linePrintService.Print();
                }
                else
                {
                    _printService.PrintOrder(_order, AppSettings.Current.PrintTemplateSource);
                }

                // The flag is set only after a print that did not throw, which lets the close
                // warning be skipped.
                _isPrinted = true;
            }
            catch (Exception)
            {
                // Any exception from either service ends up here. _isPrinted keeps its earlier
                // value, and the exception details are not shown.
                MessageBox.Show(Lang.Get(LangKey.ERROR_PRINTING), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to btnAccept's Click. A preset ETA is already in _eta through
        /// MinsRadioButton_CheckedChanged, so only the custom option is parsed here.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            if (CustomRadioButton.Checked)
            {
                byte eta;
                // Byte.TryParse accepts only whole numbers 0 to 255. All preset entries up to
                // "180" fit, while "300" or "1.5" is rejected and nothing is sent.
                if (!Byte.TryParse(CustomEtaComboBox.Text, out eta))
                {
                    MessageBox.Show(Lang.Get(LangKey.ENTER_VALID_ETA_WARNING), Lang.Get(LangKey.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning keeps the form enabled and _eta unchanged, so a corrected value
                    // can be accepted with another click.
                    return;
                }
                else
                {
                    _eta = eta;
                }
            }

            // The ETA is written onto the order before the request, so the POS integration and
            // auto-print in AcceptOrderCompleted see the chosen value. If no option was ever
            // checked, _eta is still null and is sent as null.
            _order.Eta = _eta;

            // Disabling the whole form blocks a second click until the callback re-enables it.
            Enabled = false;
            // The session token, order ID and _eta go to the server, and AcceptOrderCompleted is
            // called when the request ends.
            _adminClient.AcceptOrder(SessionService.SessionToken, _order.ID, _eta, AcceptOrderCompleted);
        }

        /// <summary>
        /// The using block disposes the dialog, so RejectReason and AddToFavourites are read inside
        /// it.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            using (OrderRejectScreen orderRejectScreen = new OrderRejectScreen())
            {
                if (orderRejectScreen.ShowDialog() == DialogResult.OK)
                {
                    string rejectReason = orderRejectScreen.RejectReason;

                    if (orderRejectScreen.AddToFavourites)
                    {
                        // Favourite reasons are stored as one string with each entry ending in
                        // ';', e.g. "Closed" appends "Closed;". A reason containing ';' splits
                        // into two entries, and repeating a reason adds it again.
                        AppSettings.Current.OrderRejectReasons += $"{rejectReason};";
                        // Settings are saved before the request is sent, so the reason stays in
                        // the favourites even if the rejection fails.
                        AppSettings.Current.Save();
                    }

                    // The reject reason is sent only after the dialog returns OK. Cancelling sends
                    // nothing.
                    Enabled = false;
                    _adminClient.RejectOrder(SessionService.SessionToken, _order.ID, rejectReason, RejectOrderCompleted);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The confirmation is only for pending orders not yet printed in this screen. Other
            // orders close at once.
            if (_order.Status == OrderStatus.Pending && !_isPrinted)
            {
                // Answering No keeps the screen open, and Yes falls through to Close.
                if (MessageBox.Show(Lang.Get(LangKey.CLOSE_WITHOUT_PRINTING), Lang.Get(LangKey.WARNING), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }

            // Close raises FormClosed, which clears MainScreen's reference to this form.
            Close();
        }

        private void OrderDetailScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the reference MainScreen keeps to this screen once it has closed.
            MainScreen.OrderDetailScreenInstance = null;
        }

        /// <summary>
        /// Shared by all six preset radio buttons. Each one's Tag holds its minutes as a string.
        /// </summary>
        private void MinsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;

            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked. Only the checked one writes, so _eta ends up as its Tag, e.g. "45" gives
            // 45.
            if (radioButton.Checked)
            {
                // Convert.ToByte parses the string Tag, and the tags 10 to 60 all fit in a byte.
                _eta = Convert.ToByte(radioButton.Tag);
            }
        }

        private void CustomEtaComboBox_Enter(object sender, EventArgs e)
        {
            // Entering the combo box selects the custom option, so the typed value is used on
            // accept instead of an earlier preset.
            CustomRadioButton.Checked = true;
        }

        /// <summary>
        /// Disposes the designer container, which owns bindingSourceOrder, and then lets Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The default texts set here are replaced in Load. Grid columns map to
        /// OrderItemDTO properties by DataPropertyName, and their AddRange order fixes the indexes
        /// that gridOrder_CellFormatting tests. The accept group and reject button start hidden,
        /// and the preset radio buttons carry their minutes in Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.gbxOrder = new GroupBox();
            this.gridOrder = new DataGridView();
            this.bindingSourceOrder = new BindingSource(this.components);
            this.gbxNote = new GroupBox();
            this.txtNote = new TextBox();
            this.gbxOrderDetails = new GroupBox();
            this.lblTip = new Label();
            this.lblTipTitle = new Label();
            this.lblServiceCharge = new Label();
            this.lblServiceChargeTitle = new Label();
            this.lblUsedPoints = new Label();
            this.lblUsedPointsTitle = new Label();
            this.lblTotal = new Label();
            this.lblTotalTitle = new Label();
            this.lblTax = new Label();
            this.lblTaxTitle = new Label();
            this.lblCardSurcharge = new Label();
            this.lblCardSurchargeTitle = new Label();
            this.lblDeliveryFee = new Label();
            this.lblDeliveryFeeTitle = new Label();
            this.lblDiscount = new Label();
            this.lblDiscountTitle = new Label();
            this.lblSubTotal = new Label();
            this.lblSubTotalTitle = new Label();
            this.lblPaymentMethod = new Label();
            this.lblPaymentMethodTitle = new Label();
            this.lblOrderMethod = new Label();
            this.lblOrderMethodTitle = new Label();
            this.btnPrint = new Button();
            this.btnAccept = new Button();
            this.btnReject = new Button();
            this.btnClose = new Button();
            this.lblNumberOfOrdersTitle = new Label();
            this.lblNumberOfOrders = new Label();
            this.lblCreationDate = new Label();
            this.lblCreationDateTitle = new Label();
            this.txtCustomer = new TextBox();
            this.lblRestaurantName = new Label();
            this.lblRestaurantNameTitle = new Label();
            this.lblOrderDateTitle = new Label();
            this.lblOrderDate = new Label();
            this.lblID = new Label();
            this.lblOrderID = new Label();
            this.gbxOrderAccept = new GroupBox();
            this.CustomEtaComboBox = new ComboBox();
            this.CustomRadioButton = new RadioButton();
            this.Mins60RadioButton = new RadioButton();
            this.Mins45RadioButton = new RadioButton();
            this.Mins30RadioButton = new RadioButton();
            this.Mins20RadioButton = new RadioButton();
            this.Mins15RadioButton = new RadioButton();
            this.Mins10RadioButton = new RadioButton();
            this.colOrderName = new DataGridViewTextBoxColumn();
            this.colOrderDescription = new DataGridViewTextBoxColumn();
            this.colOrderQuantity = new DataGridViewTextBoxColumn();
            this.colOrderSubTotal = new DataGridViewTextBoxColumn();
            this.colOrderDiscount = new DataGridViewTextBoxColumn();
            this.colOrderTotal = new DataGridViewTextBoxColumn();
            this.gbxOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOrder)).BeginInit();
            this.gbxNote.SuspendLayout();
            this.gbxOrderDetails.SuspendLayout();
            this.gbxOrderAccept.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxOrder
            // 
            this.gbxOrder.Controls.Add(this.gridOrder);
            this.gbxOrder.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbxOrder.Location = new Point(13, 156);
            this.gbxOrder.Name = "gbxOrder";
            this.gbxOrder.Size = new Size(859, 185);
            this.gbxOrder.TabIndex = 2;
            this.gbxOrder.TabStop = false;
            this.gbxOrder.Text = "Sipariş";
            // 
            // bindingSourceOrder
            // 
            this.bindingSourceOrder.DataSource = typeof(OrderItemDTO);
            // 
            // gridOrder
            // 
            this.gridOrder.AllowUserToAddRows = false;
            this.gridOrder.AllowUserToDeleteRows = false;
            this.gridOrder.AutoGenerateColumns = false;
            this.gridOrder.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.gridOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOrder.Columns.AddRange(new DataGridViewColumn[] {
            this.colOrderName,
            this.colOrderDescription,
            this.colOrderQuantity,
            this.colOrderSubTotal,
            this.colOrderDiscount,
            this.colOrderTotal});
            this.gridOrder.DataSource = this.bindingSourceOrder;
            this.gridOrder.Location = new Point(7, 19);
            this.gridOrder.MultiSelect = false;
            this.gridOrder.Name = "gridOrder";
            this.gridOrder.ReadOnly = true;
            this.gridOrder.RowHeadersWidth = 62;
            this.gridOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridOrder.Size = new Size(846, 160);
            this.gridOrder.TabIndex = 0;
            this.gridOrder.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridOrder_CellFormatting);
            // 
            // gbxNote
            // 
            this.gbxNote.Controls.Add(this.txtNote);
            this.gbxNote.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbxNote.Location = new Point(13, 348);
            this.gbxNote.Name = "gbxNote";
            this.gbxNote.Size = new Size(459, 161);
            this.gbxNote.TabIndex = 3;
            this.gbxNote.TabStop = false;
            this.gbxNote.Text = "Müşteri Notu";
            // 
            // txtNote
            // 
            this.txtNote.Location = new Point(7, 19);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Size = new Size(446, 136);
            this.txtNote.TabIndex = 0;
            // 
            // gbxOrderDetails
            // 
            this.gbxOrderDetails.Controls.Add(this.lblTip);
            this.gbxOrderDetails.Controls.Add(this.lblTipTitle);
            this.gbxOrderDetails.Controls.Add(this.lblServiceCharge);
            this.gbxOrderDetails.Controls.Add(this.lblServiceChargeTitle);
            this.gbxOrderDetails.Controls.Add(this.lblUsedPoints);
            this.gbxOrderDetails.Controls.Add(this.lblUsedPointsTitle);
            this.gbxOrderDetails.Controls.Add(this.lblTotal);
            this.gbxOrderDetails.Controls.Add(this.lblTotalTitle);
            this.gbxOrderDetails.Controls.Add(this.lblTax);
            this.gbxOrderDetails.Controls.Add(this.lblTaxTitle);
            this.gbxOrderDetails.Controls.Add(this.lblCardSurcharge);
            this.gbxOrderDetails.Controls.Add(this.lblCardSurchargeTitle);
            this.gbxOrderDetails.Controls.Add(this.lblDeliveryFee);
            this.gbxOrderDetails.Controls.Add(this.lblDeliveryFeeTitle);
            this.gbxOrderDetails.Controls.Add(this.lblDiscount);
            this.gbxOrderDetails.Controls.Add(this.lblDiscountTitle);
            this.gbxOrderDetails.Controls.Add(this.lblSubTotal);
            this.gbxOrderDetails.Controls.Add(this.lblSubTotalTitle);
            this.gbxOrderDetails.Controls.Add(this.lblPaymentMethod);
            this.gbxOrderDetails.Controls.Add(this.lblPaymentMethodTitle);
            this.gbxOrderDetails.Controls.Add(this.lblOrderMethod);
            this.gbxOrderDetails.Controls.Add(this.lblOrderMethodTitle);
            this.gbxOrderDetails.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbxOrderDetails.Location = new Point(478, 348);
            this.gbxOrderDetails.Name = "gbxOrderDetails";
            this.gbxOrderDetails.Size = new Size(394, 188);
            this.gbxOrderDetails.TabIndex = 4;
            this.gbxOrderDetails.TabStop = false;
            this.gbxOrderDetails.Text = "Teslimat / Ödeme";
            // 
            // lblTip
            // 
            this.lblTip.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblTip.Location = new Point(106, 150);
            this.lblTip.Name = "lblTip";
            this.lblTip.RightToLeft = RightToLeft.Yes;
            this.lblTip.Size = new Size(53, 16);
            this.lblTip.TabIndex = 25;
            this.lblTip.Text = "0";
            // 
            // lblTipTitle
            // 
            this.lblTipTitle.Location = new Point(6, 150);
            this.lblTipTitle.Name = "lblTipTitle";
            this.lblTipTitle.RightToLeft = RightToLeft.Yes;
            this.lblTipTitle.Size = new Size(90, 16);
            this.lblTipTitle.TabIndex = 24;
            this.lblTipTitle.Text = "Bahşiş";
            // 
            // lblServiceCharge
            // 
            this.lblServiceCharge.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblServiceCharge.Location = new Point(106, 130);
            this.lblServiceCharge.Name = "lblServiceCharge";
            this.lblServiceCharge.RightToLeft = RightToLeft.Yes;
            this.lblServiceCharge.Size = new Size(53, 16);
            this.lblServiceCharge.TabIndex = 23;
            this.lblServiceCharge.Text = "0";
            // 
            // lblServiceChargeTitle
            // 
            this.lblServiceChargeTitle.Location = new Point(6, 130);
            this.lblServiceChargeTitle.Name = "lblServiceChargeTitle";
            this.lblServiceChargeTitle.RightToLeft = RightToLeft.Yes;
            this.lblServiceChargeTitle.Size = new Size(90, 16);
            this.lblServiceChargeTitle.TabIndex = 22;
            this.lblServiceChargeTitle.Text = "Servis Ücreti";
            // 
            // lblUsedPoints
            // 
            this.lblUsedPoints.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblUsedPoints.Location = new Point(300, 91);
            this.lblUsedPoints.Name = "lblUsedPoints";
            this.lblUsedPoints.RightToLeft = RightToLeft.Yes;
            this.lblUsedPoints.Size = new Size(53, 16);
            this.lblUsedPoints.TabIndex = 21;
            this.lblUsedPoints.Text = "0";
            // 
            // lblUsedPointsTitle
            // 
            this.lblUsedPointsTitle.Location = new Point(197, 91);
            this.lblUsedPointsTitle.Name = "lblUsedPointsTitle";
            this.lblUsedPointsTitle.RightToLeft = RightToLeft.Yes;
            this.lblUsedPointsTitle.Size = new Size(90, 16);
            this.lblUsedPointsTitle.TabIndex = 20;
            this.lblUsedPointsTitle.Text = "Kullanılan Puan";
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblTotal.Location = new Point(300, 127);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = RightToLeft.Yes;
            this.lblTotal.Size = new Size(53, 20);
            this.lblTotal.TabIndex = 19;
            this.lblTotal.Text = "0";
            this.lblTotal.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblTotalTitle
            // 
            this.lblTotalTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblTotalTitle.Location = new Point(197, 127);
            this.lblTotalTitle.Name = "lblTotalTitle";
            this.lblTotalTitle.RightToLeft = RightToLeft.Yes;
            this.lblTotalTitle.Size = new Size(90, 20);
            this.lblTotalTitle.TabIndex = 18;
            this.lblTotalTitle.Text = "Toplam";
            this.lblTotalTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblTax
            // 
            this.lblTax.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblTax.Location = new Point(300, 110);
            this.lblTax.Name = "lblTax";
            this.lblTax.RightToLeft = RightToLeft.Yes;
            this.lblTax.Size = new Size(53, 16);
            this.lblTax.TabIndex = 17;
            this.lblTax.Text = "0";
            // 
            // lblTaxTitle
            // 
            this.lblTaxTitle.Location = new Point(197, 110);
            this.lblTaxTitle.Name = "lblTaxTitle";
            this.lblTaxTitle.RightToLeft = RightToLeft.Yes;
            this.lblTaxTitle.Size = new Size(90, 16);
            this.lblTaxTitle.TabIndex = 16;
            this.lblTaxTitle.Text = "KDV";
            // 
            // lblCardSurcharge
            // 
            this.lblCardSurcharge.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblCardSurcharge.Location = new Point(106, 110);
            this.lblCardSurcharge.Name = "lblCardSurcharge";
            this.lblCardSurcharge.RightToLeft = RightToLeft.Yes;
            this.lblCardSurcharge.Size = new Size(53, 16);
            this.lblCardSurcharge.TabIndex = 15;
            this.lblCardSurcharge.Text = "0";
            // 
            // lblCardSurchargeTitle
            // 
            this.lblCardSurchargeTitle.Location = new Point(5, 110);
            this.lblCardSurchargeTitle.Name = "lblCardSurchargeTitle";
            this.lblCardSurchargeTitle.RightToLeft = RightToLeft.Yes;
            this.lblCardSurchargeTitle.Size = new Size(90, 16);
            this.lblCardSurchargeTitle.TabIndex = 14;
            this.lblCardSurchargeTitle.Text = "Kart Ücreti";
            // 
            // lblDeliveryFee
            // 
            this.lblDeliveryFee.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblDeliveryFee.Location = new Point(106, 91);
            this.lblDeliveryFee.Name = "lblDeliveryFee";
            this.lblDeliveryFee.RightToLeft = RightToLeft.Yes;
            this.lblDeliveryFee.Size = new Size(53, 16);
            this.lblDeliveryFee.TabIndex = 13;
            this.lblDeliveryFee.Text = "0";
            // 
            // lblDeliveryFeeTitle
            // 
            this.lblDeliveryFeeTitle.Location = new Point(5, 91);
            this.lblDeliveryFeeTitle.Name = "lblDeliveryFeeTitle";
            this.lblDeliveryFeeTitle.RightToLeft = RightToLeft.Yes;
            this.lblDeliveryFeeTitle.Size = new Size(90, 16);
            this.lblDeliveryFeeTitle.TabIndex = 12;
            this.lblDeliveryFeeTitle.Text = "Gönderim Ücreti";
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new Point(300, 72);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.RightToLeft = RightToLeft.Yes;
            this.lblDiscount.Size = new Size(53, 16);
            this.lblDiscount.TabIndex = 11;
            this.lblDiscount.Text = "0";
            // 
            // lblDiscountTitle
            // 
            this.lblDiscountTitle.Location = new Point(197, 72);
            this.lblDiscountTitle.Name = "lblDiscountTitle";
            this.lblDiscountTitle.RightToLeft = RightToLeft.Yes;
            this.lblDiscountTitle.Size = new Size(90, 16);
            this.lblDiscountTitle.TabIndex = 10;
            this.lblDiscountTitle.Text = "İndirim";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Location = new Point(106, 72);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.RightToLeft = RightToLeft.Yes;
            this.lblSubTotal.Size = new Size(53, 16);
            this.lblSubTotal.TabIndex = 9;
            this.lblSubTotal.Text = "0";
            // 
            // lblSubTotalTitle
            // 
            this.lblSubTotalTitle.Location = new Point(6, 72);
            this.lblSubTotalTitle.Name = "lblSubTotalTitle";
            this.lblSubTotalTitle.RightToLeft = RightToLeft.Yes;
            this.lblSubTotalTitle.Size = new Size(90, 16);
            this.lblSubTotalTitle.TabIndex = 8;
            this.lblSubTotalTitle.Text = "Ara Toplam";
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblPaymentMethod.Location = new Point(144, 47);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new Size(166, 16);
            this.lblPaymentMethod.TabIndex = 7;
            // 
            // lblPaymentMethodTitle
            // 
            this.lblPaymentMethodTitle.AutoSize = true;
            this.lblPaymentMethodTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentMethodTitle.Location = new Point(6, 47);
            this.lblPaymentMethodTitle.Name = "lblPaymentMethodTitle";
            this.lblPaymentMethodTitle.Size = new Size(113, 17);
            this.lblPaymentMethodTitle.TabIndex = 6;
            this.lblPaymentMethodTitle.Text = "Ödeme Yöntemi:";
            // 
            // lblOrderMethod
            // 
            this.lblOrderMethod.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblOrderMethod.Location = new Point(144, 25);
            this.lblOrderMethod.Name = "lblOrderMethod";
            this.lblOrderMethod.Size = new Size(166, 16);
            this.lblOrderMethod.TabIndex = 5;
            // 
            // lblOrderMethodTitle
            // 
            this.lblOrderMethodTitle.AutoSize = true;
            this.lblOrderMethodTitle.Location = new Point(6, 22);
            this.lblOrderMethodTitle.Name = "lblOrderMethodTitle";
            this.lblOrderMethodTitle.Size = new Size(99, 17);
            this.lblOrderMethodTitle.TabIndex = 4;
            this.lblOrderMethodTitle.Text = "Teslimat Şekli:";
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new Point(121, 515);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(100, 33);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Yazdır";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new Point(280, 90);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(99, 33);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.Text = "Onayla";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new EventHandler(this.btnApprove_Click);
            // 
            // btnReject
            // 
            this.btnReject.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnReject.Location = new Point(366, 515);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new Size(100, 33);
            this.btnReject.TabIndex = 7;
            this.btnReject.Text = "Reddet";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Visible = false;
            this.btnReject.Click += new EventHandler(this.btnReject_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(15, 515);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 33);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Kapat";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblNumberOfOrdersTitle
            // 
            this.lblNumberOfOrdersTitle.AutoSize = true;
            this.lblNumberOfOrdersTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfOrdersTitle.Location = new Point(12, 111);
            this.lblNumberOfOrdersTitle.Name = "lblNumberOfOrdersTitle";
            this.lblNumberOfOrdersTitle.Size = new Size(96, 17);
            this.lblNumberOfOrdersTitle.TabIndex = 9;
            this.lblNumberOfOrdersTitle.Text = "Sipariş Sayısı:";
            // 
            // lblNumberOfOrders
            // 
            this.lblNumberOfOrders.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblNumberOfOrders.Location = new Point(139, 110);
            this.lblNumberOfOrders.Name = "lblNumberOfOrders";
            this.lblNumberOfOrders.Size = new Size(173, 16);
            this.lblNumberOfOrders.TabIndex = 10;
            this.lblNumberOfOrders.Text = "Müşterinin İlk Siparişi";
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblCreationDate.Location = new Point(139, 60);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new Size(173, 16);
            this.lblCreationDate.TabIndex = 12;
            this.lblCreationDate.Text = "01.01.2000";
            // 
            // lblCreationDateTitle
            // 
            this.lblCreationDateTitle.AutoSize = true;
            this.lblCreationDateTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCreationDateTitle.Location = new Point(12, 61);
            this.lblCreationDateTitle.Name = "lblCreationDateTitle";
            this.lblCreationDateTitle.Size = new Size(117, 17);
            this.lblCreationDateTitle.TabIndex = 11;
            this.lblCreationDateTitle.Text = "Oluşturma Tarihi:";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomer.Location = new Point(478, 12);
            this.txtCustomer.Multiline = true;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.ScrollBars = ScrollBars.Vertical;
            this.txtCustomer.Size = new Size(394, 138);
            this.txtCustomer.TabIndex = 13;
            // 
            // lblRestaurantName
            // 
            this.lblRestaurantName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblRestaurantName.Location = new Point(139, 36);
            this.lblRestaurantName.Name = "lblRestaurantName";
            this.lblRestaurantName.Size = new Size(173, 16);
            this.lblRestaurantName.TabIndex = 15;
            this.lblRestaurantName.Text = "Şube Adı";
            // 
            // lblRestaurantNameTitle
            // 
            this.lblRestaurantNameTitle.AutoSize = true;
            this.lblRestaurantNameTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRestaurantNameTitle.Location = new Point(12, 37);
            this.lblRestaurantNameTitle.Name = "lblRestaurantNameTitle";
            this.lblRestaurantNameTitle.Size = new Size(45, 17);
            this.lblRestaurantNameTitle.TabIndex = 14;
            this.lblRestaurantNameTitle.Text = "Şube:";
            // 
            // lblOrderDateTitle
            // 
            this.lblOrderDateTitle.AutoSize = true;
            this.lblOrderDateTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderDateTitle.Location = new Point(12, 86);
            this.lblOrderDateTitle.Name = "lblOrderDateTitle";
            this.lblOrderDateTitle.Size = new Size(91, 17);
            this.lblOrderDateTitle.TabIndex = 16;
            this.lblOrderDateTitle.Text = "Sipariş Tarihi";
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblOrderDate.Location = new Point(139, 84);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new Size(173, 16);
            this.lblOrderDate.TabIndex = 17;
            this.lblOrderDate.Text = "Hemen";
            // 
            // lblID
            // 
            this.lblID.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblID.Location = new Point(139, 14);
            this.lblID.Name = "lblID";
            this.lblID.Size = new Size(173, 16);
            this.lblID.TabIndex = 21;
            this.lblID.Text = "ID";
            // 
            // lblOrderID
            // 
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderID.Location = new Point(12, 15);
            this.lblOrderID.Name = "lblOrderID";
            this.lblOrderID.Size = new Size(66, 17);
            this.lblOrderID.TabIndex = 20;
            this.lblOrderID.Text = "Order ID:";
            // 
            // gbxOrderAccept
            // 
            this.gbxOrderAccept.Controls.Add(this.CustomEtaComboBox);
            this.gbxOrderAccept.Controls.Add(this.CustomRadioButton);
            this.gbxOrderAccept.Controls.Add(this.Mins60RadioButton);
            this.gbxOrderAccept.Controls.Add(this.Mins45RadioButton);
            this.gbxOrderAccept.Controls.Add(this.Mins30RadioButton);
            this.gbxOrderAccept.Controls.Add(this.Mins20RadioButton);
            this.gbxOrderAccept.Controls.Add(this.Mins15RadioButton);
            this.gbxOrderAccept.Controls.Add(this.Mins10RadioButton);
            this.gbxOrderAccept.Controls.Add(this.btnAccept);
            this.gbxOrderAccept.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbxOrderAccept.Location = new Point(478, 538);
            this.gbxOrderAccept.Name = "gbxOrderAccept";
            this.gbxOrderAccept.Size = new Size(394, 134);
            this.gbxOrderAccept.TabIndex = 22;
            this.gbxOrderAccept.TabStop = false;
            this.gbxOrderAccept.Text = "Order Accept";
            this.gbxOrderAccept.Visible = false;
            // 
            // CustomEtaComboBox
            // 
            this.CustomEtaComboBox.FormattingEnabled = true;
            this.CustomEtaComboBox.Items.AddRange(new object[] {
            "75",
            "90",
            "120",
            "180"});
            this.CustomEtaComboBox.Location = new Point(136, 90);
            this.CustomEtaComboBox.Name = "CustomEtaComboBox";
            this.CustomEtaComboBox.Size = new Size(138, 24);
            this.CustomEtaComboBox.TabIndex = 18;
            this.CustomEtaComboBox.Enter += new EventHandler(this.CustomEtaComboBox_Enter);
            // 
            // CustomRadioButton
            // 
            this.CustomRadioButton.Location = new Point(6, 87);
            this.CustomRadioButton.Name = "CustomRadioButton";
            this.CustomRadioButton.Size = new Size(100, 25);
            this.CustomRadioButton.TabIndex = 17;
            this.CustomRadioButton.TabStop = true;
            this.CustomRadioButton.Text = "Custom (mins)";
            this.CustomRadioButton.UseVisualStyleBackColor = true;
            // 
            // Mins60RadioButton
            // 
            this.Mins60RadioButton.Location = new Point(280, 53);
            this.Mins60RadioButton.Name = "Mins60RadioButton";
            this.Mins60RadioButton.Size = new Size(90, 25);
            this.Mins60RadioButton.TabIndex = 16;
            this.Mins60RadioButton.TabStop = true;
            this.Mins60RadioButton.Tag = "60";
            this.Mins60RadioButton.Text = "60 mins";
            this.Mins60RadioButton.UseVisualStyleBackColor = true;
            this.Mins60RadioButton.CheckedChanged += new EventHandler(this.MinsRadioButton_CheckedChanged);
            // 
            // Mins45RadioButton
            // 
            this.Mins45RadioButton.Location = new Point(136, 53);
            this.Mins45RadioButton.Name = "Mins45RadioButton";
            this.Mins45RadioButton.Size = new Size(100, 25);
            this.Mins45RadioButton.TabIndex = 15;
            this.Mins45RadioButton.TabStop = true;
            this.Mins45RadioButton.Tag = "45";
            this.Mins45RadioButton.Text = "45 mins";
            this.Mins45RadioButton.UseVisualStyleBackColor = true;
            this.Mins45RadioButton.CheckedChanged += new EventHandler(this.MinsRadioButton_CheckedChanged);
            // 
            // Mins30RadioButton
            // 
            this.Mins30RadioButton.Location = new Point(6, 53);
            this.Mins30RadioButton.Name = "Mins30RadioButton";
            this.Mins30RadioButton.Size = new Size(100, 25);
            this.Mins30RadioButton.TabIndex = 14;
            this.Mins30RadioButton.TabStop = true;
            this.Mins30RadioButton.Tag = "30";
            this.Mins30RadioButton.Text = "30 mins";
            this.Mins30RadioButton.UseVisualStyleBackColor = true;
            this.Mins30RadioButton.CheckedChanged += new EventHandler(this.MinsRadioButton_CheckedChanged);
            // 
            // Mins20RadioButton
            // 
            this.Mins20RadioButton.Location = new Point(280, 18);
            this.Mins20RadioButton.Name = "Mins20RadioButton";
            this.Mins20RadioButton.Size = new Size(90, 25);
            this.Mins20RadioButton.TabIndex = 13;
            this.Mins20RadioButton.TabStop = true;
            this.Mins20RadioButton.Tag = "20";
            this.Mins20RadioButton.Text = "20 mins";
            this.Mins20RadioButton.UseVisualStyleBackColor = true;
            this.Mins20RadioButton.CheckedChanged += new EventHandler(this.MinsRadioButton_CheckedChanged);
            // 
            // Mins15RadioButton
            // 
            this.Mins15RadioButton.Location = new Point(136, 18);
            this.Mins15RadioButton.Name = "Mins15RadioButton";
            this.Mins15RadioButton.Size = new Size(100, 25);
            this.Mins15RadioButton.TabIndex = 12;
            this.Mins15RadioButton.TabStop = true;
            this.Mins15RadioButton.Tag = "15";
            this.Mins15RadioButton.Text = "15 mins";
            this.Mins15RadioButton.UseVisualStyleBackColor = true;
            this.Mins15RadioButton.CheckedChanged += new EventHandler(this.MinsRadioButton_CheckedChanged);
            // 
            // Mins10RadioButton
            // 
            this.Mins10RadioButton.Location = new Point(6, 18);
            this.Mins10RadioButton.Name = "Mins10RadioButton";
            this.Mins10RadioButton.Size = new Size(100, 25);
            this.Mins10RadioButton.TabIndex = 11;
            this.Mins10RadioButton.TabStop = true;
            this.Mins10RadioButton.Tag = "10";
            this.Mins10RadioButton.Text = "10 mins";
            this.Mins10RadioButton.UseVisualStyleBackColor = true;
            this.Mins10RadioButton.CheckedChanged += new EventHandler(this.MinsRadioButton_CheckedChanged);
            // 
            // colOrderName
            // 
            this.colOrderName.DataPropertyName = "Name";
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.colOrderName.DefaultCellStyle = dataGridViewCellStyle1;
            this.colOrderName.HeaderText = "Ürün Adı";
            this.colOrderName.MinimumWidth = 8;
            this.colOrderName.Name = "colOrderName";
            this.colOrderName.ReadOnly = true;
            this.colOrderName.Width = 200;
            // 
            // colOrderDescription
            // 
            this.colOrderDescription.DataPropertyName = "Description";
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.colOrderDescription.DefaultCellStyle = dataGridViewCellStyle2;
            this.colOrderDescription.HeaderText = "Seçimler";
            this.colOrderDescription.MinimumWidth = 8;
            this.colOrderDescription.Name = "colOrderDescription";
            this.colOrderDescription.ReadOnly = true;
            this.colOrderDescription.Width = 240;
            // 
            // colOrderQuantity
            // 
            this.colOrderQuantity.DataPropertyName = "Quantity";
            this.colOrderQuantity.HeaderText = "Miktar";
            this.colOrderQuantity.MinimumWidth = 8;
            this.colOrderQuantity.Name = "colOrderQuantity";
            this.colOrderQuantity.ReadOnly = true;
            this.colOrderQuantity.Width = 70;
            // 
            // colOrderSubTotal
            // 
            this.colOrderSubTotal.DataPropertyName = "SubTotal";
            this.colOrderSubTotal.HeaderText = "Ara Toplam";
            this.colOrderSubTotal.MinimumWidth = 8;
            this.colOrderSubTotal.Name = "colOrderSubTotal";
            this.colOrderSubTotal.ReadOnly = true;
            this.colOrderSubTotal.Width = 80;
            // 
            // colOrderDiscount
            // 
            this.colOrderDiscount.DataPropertyName = "Discount";
            this.colOrderDiscount.HeaderText = "İndirim";
            this.colOrderDiscount.MinimumWidth = 8;
            this.colOrderDiscount.Name = "colOrderDiscount";
            this.colOrderDiscount.ReadOnly = true;
            this.colOrderDiscount.Width = 80;
            // 
            // colOrderTotal
            // 
            this.colOrderTotal.DataPropertyName = "Total";
            this.colOrderTotal.HeaderText = "Tutar";
            this.colOrderTotal.MinimumWidth = 8;
            this.colOrderTotal.Name = "colOrderTotal";
            this.colOrderTotal.ReadOnly = true;
            this.colOrderTotal.Width = 80;
            // 
            // OrderDetailScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 681);
            this.Controls.Add(this.gbxOrderAccept);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblOrderID);
            this.Controls.Add(this.lblOrderDate);
            this.Controls.Add(this.lblOrderDateTitle);
            this.Controls.Add(this.lblRestaurantName);
            this.Controls.Add(this.lblRestaurantNameTitle);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.lblCreationDate);
            this.Controls.Add(this.lblCreationDateTitle);
            this.Controls.Add(this.lblNumberOfOrders);
            this.Controls.Add(this.lblNumberOfOrdersTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.gbxOrderDetails);
            this.Controls.Add(this.gbxNote);
            this.Controls.Add(this.gbxOrder);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderDetailScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sipariş Detayı";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.OrderDetailScreen_FormClosed);
            this.Load += new EventHandler(this.OrderDetailScreen_Load);
            this.Shown += new EventHandler(this.OrderDetailScreen_Shown);
            this.gbxOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOrder)).EndInit();
            this.gbxNote.ResumeLayout(false);
            this.gbxNote.PerformLayout();
            this.gbxOrderDetails.ResumeLayout(false);
            this.gbxOrderDetails.PerformLayout();
            this.gbxOrderAccept.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
