/*
 * Keeps the restaurant's order and reservation lists current: on load it fills four ListViews
 * through AdminClient, then a 15-second timer asks for pending counts, each answer refreshing the
 * pending lists and showing or closing popups. Answers are applied through OnUiThread, and each
 * row keeps its DTO in Tag so double-clicks and OpenLastPendingOrderDetail can open detail windows
 * from it. Pending orders can be accepted automatically with a per-method ETA from AppSettings, a
 * set of order IDs keeping one accept in flight per order. The toolbar toggles the open state,
 * prints the daily report and opens settings and POS screens; SettingsUpdated reapplies settings
 * and restarts the optional local API server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Helper.UI;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Desktop.Alert.Screens
{
    /// <summary>
    /// The main window: the restaurant and its open state, and the pending and processed orders and
    /// reservations. A timer polls the pending notifications and pops up NotificationScreen.
    /// </summary>
    public class MainScreen : Form
    {
        /// <summary>How many processed orders and reservations the lists show.</summary>
        public const int ProcessedCount = 50;

        /// <summary>
        /// Set in the constructor and cleared in OnFormClosed, so it is null before a MainScreen
        /// exists and after it closes.
        /// </summary>
        public static MainScreen Instance { get; private set; }

        /// <summary>The detail and settings windows open now, one of each; each clears its own on close.</summary>
        public static OrderDetailScreen OrderDetailScreenInstance;
        public static ReservationDetailScreen ReservationDetailScreenInstance;
        public static SettingsScreen SettingsScreenInstance;

        /// <summary>
        /// Every request of the window goes through this one client; OnLoad alone starts five
        /// requests on it, one of them the notification check, which refreshes the pending lists
        /// again.
        /// </summary>
        private readonly AdminClient _adminClient = new AdminClient(new RestClient());
        /// <summary>The local API server, while EnableApiServer is on.</summary>
        private WebServerService _webServerService;
        /// <summary>Orders whose automatic acceptance is on its way.</summary>
        private readonly HashSet<int> _autoAccepting = new HashSet<int>();
        private System.ComponentModel.IContainer components;
        public TabControl MainTabControl;
        private ListView lvPendingOrders;
        private ListView lvPendingReservations;
        private ListView lvProcessedOrders;
        private ListView lvProcessedReservations;
        private ToolStrip toolStrip;
        private ToolStripLabel lblRestaurant;
        private ToolStripButton btnRestaurantStatus;
        private ToolStripButton btnDailyReport;
        private ToolStripButton btnSettings;
        private ToolStripButton btnPosSettings;
        private ToolStripButton btnPosSync;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread; its interval of 15000 ms is set in
        /// InitializeComponent and it starts only in OnLoad.
        /// </summary>
        private System.Windows.Forms.Timer pollTimer;

        public MainScreen()
        {
            // Set before InitializeComponent, so the instance is published even while the controls
            // are still being built.
            Instance = this;
            InitializeComponent();
            // InitializeComponent adds the tab pages in the order pending orders, pending
            // reservations, processed orders, processed reservations, so indexes 0 to 3 must
            // follow that array.
            MainTabControl.TabPages[0].Text = Lang.Get(LangKey.PENDING_ORDERS);
            MainTabControl.TabPages[1].Text = Lang.Get(LangKey.PENDING_RESERVATIONS);
            MainTabControl.TabPages[2].Text = Lang.Get(LangKey.PROCESSED_ORDERS);
            MainTabControl.TabPages[3].Text = Lang.Get(LangKey.PROCESSED_RESERVATIONS);
            // The seven order columns and the six reservation columns must stay in the same order
            // as the cells built in FillOrders and FillReservations.
            foreach (ListView listView in new[] { lvPendingOrders, lvProcessedOrders })
            {
                AddColumns(listView, "ID", Lang.Get(LangKey.CREATION_DATE), Lang.Get(LangKey.ORDER_DATE), Lang.Get(LangKey.ORDER_METHOD), Lang.Get(LangKey.CUSTOMER), Lang.Get(LangKey.TOTAL), Lang.Get(LangKey.STATUS));
            }
            foreach (ListView listView in new[] { lvPendingReservations, lvProcessedReservations })
            {
                AddColumns(listView, "ID", Lang.Get(LangKey.RESERVATION_DATE), Lang.Get(LangKey.NUMBER_OF_PEOPLE), Lang.Get(LangKey.CUSTOMER), Lang.Get(LangKey.PHONE), Lang.Get(LangKey.STATUS));
            }
            btnDailyReport.Text = Lang.Get(LangKey.DAILYREPORT);
            btnSettings.Text = Lang.Get(LangKey.SETTINGS);
            btnPosSettings.Text = Lang.Get(LangKey.POS_SETTINGS);
            btnPosSync.Text = Lang.Get(LangKey.POS_MENU_SYNC);
            // SessionService.Restaurant must be set before construction, since ShowRestaurant
            // reads its name and open state.
            ShowPosIntegration();
            ShowRestaurant();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The lists are filled once before the timer starts so they are not empty for the
            // first 15 seconds; the pending orders are requested twice here, once directly and
            // once through CheckPendingNotifications.
            RefreshPendingOrders();
            RefreshProcessedOrders();
            RefreshPendingReservations();
            CheckPendingNotifications();
            pollTimer.Start();
            // Started last, and only when EnableApiServer is on.
            StartApiServer();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer stops first so no tick starts new requests during teardown; answers
            // already on their way are dropped by the IsDisposed check in OnUiThread.
            pollTimer.Stop();
            StopApiServer();
            Instance = null;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Asks the service for the pending counts: each answer refreshes the pending lists, and
        /// new orders or reservations pop up; no answer pops up the connection error.
        /// </summary>
        public void CheckPendingNotifications()
        {
            _adminClient.GetPendingNotifications(SessionService.SessionToken, response => OnUiThread(() =>
            {
                // A transport failure, a missing body and a non-zero error code all count as a
                // lost connection; that popup stays until a later successful check closes it.
                if (response.ResponseStatus != RestResponseStatus.Completed || response.Data == null || response.Data.ErrorCode != 0)
                {
                    NotificationPopups.Show(NotificationType.ConnectionError);
                    return;
                }
                NotificationPopups.Close(NotificationType.ConnectionError);
                PendingNotificationDTO pending = response.Data.Data;
                // Notify refreshes the list whatever the count, so an order handled elsewhere also
                // leaves the list when the count drops to zero.
                Notify(pending.OrderCount, NotificationType.PendingOrder, RefreshPendingOrders);
                Notify(pending.ReservationCount, NotificationType.PendingReservation, RefreshPendingReservations);
            }));
        }

        private void Notify(int count, NotificationType notificationType, Action refresh)
        {
            // The list is refreshed before the popup is decided, so it is current when the popup
            // appears.
            refresh();
            // A count of 2 shows the popup; a later check with 0 closes it again, so the popup
            // tracks the last answer.
            if (count > 0)
            {
                NotificationPopups.Show(notificationType);
            }
            else
            {
                NotificationPopups.Close(notificationType);
            }
        }

        public void RefreshPendingOrders()
        {
            // FillOrders checks the response and hops to the UI thread itself, so it can be called
            // straight from the worker thread.
            _adminClient.GetPendingOrders(SessionService.SessionToken, response =>
            {
                FillOrders(lvPendingOrders, response);
                if (Succeeded(response))
                {
                    // Queued after the list refill that FillOrders posts; auto-accept runs only on
                    // a successful answer, since Orders is read from it.
                    OnUiThread(() => AutoAccept(response.Data.Orders));
                }
            });
        }

        /// <summary>
        /// With AutoOrderAccept on, accepts each pending order whose method has a time set, with
        /// that time as ETA, then passes it on and prints it as a manual accept does.
        /// </summary>
        private void AutoAccept(List<OrderDTO> orders)
        {
            // Read on each refresh, so switching the setting on or off takes effect at the next
            // poll.
            if (!AppSettings.Current.AutoOrderAccept) { return; }
            foreach (OrderDTO order in orders)
            {
                // Null, from an unset setting or a method not listed, leaves the order pending for
                // a manual answer.
                int? eta = AutoAcceptTime(order.OrderMethod);
                if (eta == null || !_autoAccepting.Add(order.ID)) { continue; }
                // The DTO is the same object as the pending row's Tag, so the row also carries the
                // ETA used.
                order.Eta = eta;
                _adminClient.AcceptOrder(SessionService.SessionToken, order.ID, eta, response => OnUiThread(() =>
                {
                    // Removed on failure too, so a failed order is tried again by the next refresh
                    // that still lists it as pending.
                    _autoAccepting.Remove(order.ID);
                    if (!Succeeded(response))
                    {
                        // With no body, error code 0 is turned into the logged text.
                        Program.Log.Error("MainScreen.AutoAccept", new Exception(EnumHelper.ErrorCodeToString(response.Data != null ? response.Data.ErrorCode : 0)));
                        return;
                    }
                    // Both lists are refreshed so the accepted order moves from pending to
                    // processed.
                    AcceptedOrderService.PassOnAndPrint(order);
                    RefreshPendingOrders();
                    RefreshProcessedOrders();
                }));
            }
        }

        /// <summary>
        /// A Pickup order with AutoAcceptPickupTime 20 gets ETA 20; with that setting null,
        /// AutoAccept skips it.
        /// </summary>
        private static int? AutoAcceptTime(OrderMethod orderMethod)
        {
            switch (orderMethod)
            {
                case OrderMethod.Delivery: return AppSettings.Current.AutoAcceptDeliveryTime;
                case OrderMethod.Pickup: return AppSettings.Current.AutoAcceptPickupTime;
                case OrderMethod.EatIn: return AppSettings.Current.AutoAcceptEatInTime;
                case OrderMethod.TableOrder: return AppSettings.Current.AutoAcceptTableOrderTime;
                default: return null;
            }
        }

        public void RefreshProcessedOrders()
        {
            // The service returns at most ProcessedCount, that is 50, processed orders.
            _adminClient.GetProcessedOrders(SessionService.SessionToken, ProcessedCount, null, response => FillOrders(lvProcessedOrders, response));
        }

        /// <summary>
        /// Refreshes both reservation lists, since an answered reservation moves from one to the
        /// other.
        /// </summary>
        public void RefreshPendingReservations()
        {
            // Two separate requests; if one fails, its list keeps its old rows while the other is
            // refreshed.
            _adminClient.GetPendingReservations(SessionService.SessionToken, response => FillReservations(lvPendingReservations, response));
            _adminClient.GetProcessedReservations(SessionService.SessionToken, ProcessedCount, response => FillReservations(lvProcessedReservations, response));
        }

        private void FillOrders(ListView listView, RestResponse<OrderListResponse> response)
        {
            // On any failure the list keeps its old rows rather than being cleared.
            if (!Succeeded(response)) { return; }
            // An order without OrderDate shows the ASAP text, and one without a customer gets an
            // empty customer cell.
            Fill(listView, response.Data.Orders, order => new[]
            {
                order.ID.ToString(),
                DateTimeHelper.GetDateTime(order.CreationDate),
                order.OrderDate.HasValue ? DateTimeHelper.GetDateTime(order.OrderDate.Value) : Lang.Get(LangKey.ASAP),
                EnumHelper.OrderMethodToString(order.OrderMethod),
                order.Customer?.FullName,
                CurrencyHelper.GetFormatted(order.Total, true),
                order.Status.ToString()
            });
        }

        private void FillReservations(ListView listView, RestResponse<ReservationListResponse> response)
        {
            if (!Succeeded(response)) { return; }
            // Status is cast to ReservationStatus for its name; a value outside the enum shows as
            // its number.
            Fill(listView, response.Data.Reservations, reservation => new[]
            {
                reservation.ID.ToString(),
                DateTimeHelper.GetDateTime(reservation.ReservationDate),
                reservation.NumberOfPeople.ToString(),
                reservation.Customer?.FullName,
                reservation.Phone,
                ((ReservationStatus)reservation.Status).ToString()
            });
        }

        /// <summary>
        /// All three must hold: an answer that is Completed but carries error code 3 still fails.
        /// </summary>
        private static bool Succeeded<T>(RestResponse<T> response) where T : BaseResponse
        {
            return response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0;
        }

        /// <summary>
        /// Each row keeps its order or reservation in Tag.
        /// </summary>
        private void Fill<T>(ListView listView, List<T> items, Func<T, string[]> cells)
        {
            // The whole list is replaced, so any selection is lost; BeginUpdate and EndUpdate keep
            // it from repainting for each added row.
            OnUiThread(() =>
            {
                listView.BeginUpdate();
                listView.Items.Clear();
                foreach (T item in items)
                {
                    listView.Items.Add(new ListViewItem(cells(item)) { Tag = item });
                }
                listView.EndUpdate();
            });
        }

        /// <summary>
        /// Selects the newest pending order and opens it.
        /// </summary>
        public void OpenLastPendingOrderDetail()
        {
            // Picks the latest CreationDate; with >= the later row wins a tie, so of two rows with
            // the same date the second is opened.
            ListViewItem newest = null;
            foreach (ListViewItem item in lvPendingOrders.Items)
            {
                if (newest == null || ((OrderDTO)item.Tag).CreationDate >= ((OrderDTO)newest.Tag).CreationDate)
                {
                    newest = item;
                }
            }
            // With no pending orders nothing is selected or opened.
            if (newest == null) { return; }
            newest.Selected = true;
            newest.EnsureVisible();
            // If an order window is already open, OpenOrderDetail only brings that window forward
            // and this order is not shown in it.
            OpenOrderDetail((OrderDTO)newest.Tag);
        }

        /// <summary>
        /// Opens the order, or brings forward the order window already open.
        /// </summary>
        private void OpenOrderDetail(OrderDTO order)
        {
            // One order window at a time: while it is open, a request for another order only
            // activates it.
            if (OrderDetailScreenInstance == null)
            {
                OrderDetailScreenInstance = new OrderDetailScreen(order);
                OrderDetailScreenInstance.Show();
            }
            OrderDetailScreenInstance.Activate();
        }

        private void OpenReservationDetail(ReservationDTO reservation)
        {
            if (ReservationDetailScreenInstance == null)
            {
                ReservationDetailScreenInstance = new ReservationDetailScreen(reservation);
                ReservationDetailScreenInstance.Show();
            }
            ReservationDetailScreenInstance.Activate();
        }

        private void lvOrders_DoubleClick(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            // MultiSelect is off, so the count is 0 or 1; 0 means nothing is selected and nothing
            // opens.
            if (listView.SelectedItems.Count == 1)
            {
                OpenOrderDetail((OrderDTO)listView.SelectedItems[0].Tag);
            }
        }

        private void lvReservations_DoubleClick(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            if (listView.SelectedItems.Count == 1)
            {
                OpenReservationDetail((ReservationDTO)listView.SelectedItems[0].Tag);
            }
        }

        private void btnRestaurantStatus_Click(object sender, EventArgs e)
        {
            // Disabled until the answer arrives, so a second click cannot send the same toggle
            // again before IsOpen is updated.
            btnRestaurantStatus.Enabled = false;
            // Requests the opposite of the cached state; the state stored afterwards is the one
            // the answer reports, not the one requested.
            _adminClient.ChangeRestaurantStatus(SessionService.SessionToken, !SessionService.Restaurant.IsOpen, response => OnUiThread(() =>
            {
                btnRestaurantStatus.Enabled = true;
                if (!Succeeded(response))
                {
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SessionService.Restaurant.IsOpen = response.Data.IsOpen;
                ShowRestaurant();
            }));
        }

        /// <summary>
        /// Prints the day's orders by payment method on the POS printer when it is set, else on the
        /// standard printer.
        /// </summary>
        private void btnDailyReport_Click(object sender, EventArgs e)
        {
            _adminClient.GetDailyOrderReport(SessionService.SessionToken, 0, response => OnUiThread(() =>
            {
                if (!Succeeded(response))
                {
                    MessageBox.Show(EnumHelper.ErrorCodeToString(response.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // Print errors from either printer are caught below, logged and shown, so a
                    // failed print leaves the window usable.
                    if (AppSettings.Current.PosPrinter)
                    {
                        new LinePrintService(response.Data.Data).Print();
                    }
                    else
                    {
                        new PrintService().Print(response.Data.Data);
                    }
                }
                catch (Exception exception)
                {
                    Program.Log.Error("MainScreen.DailyReport", exception);
                    MessageBox.Show(Lang.Get(LangKey.ERROR_PRINTING), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // A single settings window, brought forward if already open; the settings screen
            // clears SettingsScreenInstance on close.
            if (SettingsScreenInstance == null)
            {
                SettingsScreenInstance = new SettingsScreen();
                SettingsScreenInstance.Show();
            }
            SettingsScreenInstance.Activate();
        }

        /// <summary>
        /// Applies saved settings at once: the POS buttons, the local API server on its URL or
        /// stopped, and the popups and auto-accept from the next check, made now.
        /// </summary>
        public void SettingsUpdated()
        {
            // StopApiServer must run before StartApiServer, which replaces _webServerService
            // without stopping the server already there.
            ShowPosIntegration();
            StopApiServer();
            StartApiServer();
            CheckPendingNotifications();
        }

        private void StartApiServer()
        {
            // When disabled the field stays null, which StopApiServer treats as nothing to stop.
            if (AppSettings.Current.EnableApiServer)
            {
                _webServerService = new WebServerService(AppSettings.Current.ApiServerUrl);
                _webServerService.Start();
            }
        }

        private void StopApiServer()
        {
            if (_webServerService != null)
            {
                // Cleared so a later stop, as on closing after the server was turned off, does
                // nothing.
                _webServerService.Stop();
                _webServerService = null;
            }
        }

        /// <summary>
        /// The POS buttons show for the chosen integration; its sync needs its settings saved.
        /// </summary>
        private void ShowPosIntegration()
        {
            int? posIntegrationType = AppSettings.Current.PosIntegrationType;
            // Both POS buttons show only when an integration type is chosen.
            btnPosSettings.Visible = btnPosSync.Visible = posIntegrationType != null;
            // Any type other than JaldeTor checks the SambaPos settings; a JaldeTor type with
            // empty JaldeTorSettings shows Sync but disables it.
            btnPosSync.Enabled = !string.IsNullOrEmpty(posIntegrationType == (int)PosIntegrationType.JaldeTor ? AppSettings.Current.JaldeTorSettings : AppSettings.Current.SambaPosSettings);
        }

        private void btnPosSettings_Click(object sender, EventArgs e)
        {
            // Modal, and disposed by using; afterwards ShowPosIntegration runs again so newly
            // saved settings enable Sync.
            using (Form screen = AppSettings.Current.PosIntegrationType == (int)PosIntegrationType.JaldeTor ? (Form)new JaldeTorPosIntegrationSettingsScreen() : new SambaPosPosIntegrationSettingsScreen())
            {
                screen.ShowDialog(this);
            }
            ShowPosIntegration();
        }

        private void btnPosSync_Click(object sender, EventArgs e)
        {
            // The SambaPos sync form reads its settings in its constructor, which is why Sync is
            // enabled only once they are saved.
            using (Form screen = AppSettings.Current.PosIntegrationType == (int)PosIntegrationType.JaldeTor ? (Form)new JaldeTorPosIntegrationSync() : new SambaPosPosIntegrationSync())
            {
                screen.ShowDialog(this);
            }
        }

        private void ShowRestaurant()
        {
            // The open state drives the label text, its green or red colour and the toggle
            // button's caption.
            bool isOpen = SessionService.Restaurant.IsOpen;
            lblRestaurant.Text = $"{SessionService.Restaurant.Name}: {Lang.Get(isOpen ? LangKey.RESTAURANT_OPEN : LangKey.RESTAURANT_CLOSED)}";
            lblRestaurant.ForeColor = isOpen ? System.Drawing.Color.DarkGreen : System.Drawing.Color.DarkRed;
            btnRestaurantStatus.Text = Lang.Get(isOpen ? LangKey.CLOSE_RESTAURANT : LangKey.OPEN_RESTAURANT);
            this.Text = SessionService.Restaurant.Name;
        }

        private void pollTimer_Tick(object sender, EventArgs e)
        {
            CheckPendingNotifications();
        }

        /// <summary>
        /// AdminClient answers on a worker thread; the window is changed on its own.
        /// </summary>
        private void OnUiThread(Action action)
        {
            // Callbacks arriving after the window is disposed are dropped; BeginInvoke needs a
            // live window handle and returns without waiting, so the worker thread is not blocked.
            if (IsDisposed) { return; }
            BeginInvoke((MethodInvoker)delegate { action(); });
        }

        private static void AddColumns(ListView listView, params string[] titles)
        {
            foreach (string title in titles)
            {
                // The ID column is 60 pixels wide, all others 130.
                listView.Columns.Add(title, title == "ID" ? 60 : 130);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four lists share one setup: details view, one selection at a time, whole-row
        /// selection that stays visible when the list loses focus.
        /// </summary>
        private static ListView NewList(string name)
        {
            return new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                GridLines = true,
                HideSelection = false,
                MultiSelect = false,
                Name = name,
                View = View.Details
            };
        }

        /// <summary>
        /// Builds the toolbar, the four tab pages in the order the constructor titles them, and the
        /// poll timer, whose 15000 ms give the 15-second poll.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.lblRestaurant = new System.Windows.Forms.ToolStripLabel();
            this.btnRestaurantStatus = new System.Windows.Forms.ToolStripButton();
            this.btnDailyReport = new System.Windows.Forms.ToolStripButton();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.btnPosSettings = new System.Windows.Forms.ToolStripButton();
            this.btnPosSync = new System.Windows.Forms.ToolStripButton();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.lvPendingOrders = NewList("lvPendingOrders");
            this.lvPendingReservations = NewList("lvPendingReservations");
            this.lvProcessedOrders = NewList("lvProcessedOrders");
            this.lvProcessedReservations = NewList("lvProcessedReservations");
            this.pollTimer = new System.Windows.Forms.Timer(this.components);
            this.lvPendingOrders.DoubleClick += new System.EventHandler(this.lvOrders_DoubleClick);
            this.lvProcessedOrders.DoubleClick += new System.EventHandler(this.lvOrders_DoubleClick);
            this.lvPendingReservations.DoubleClick += new System.EventHandler(this.lvReservations_DoubleClick);
            this.lvProcessedReservations.DoubleClick += new System.EventHandler(this.lvReservations_DoubleClick);
            this.toolStrip.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblRestaurant, this.btnRestaurantStatus, this.btnDailyReport, this.btnSettings, this.btnPosSettings, this.btnPosSync });
            this.toolStrip.Name = "toolStrip";
            // 
            // lblRestaurant
            // 
            this.lblRestaurant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblRestaurant.Name = "lblRestaurant";
            // 
            // btnRestaurantStatus
            // 
            this.btnRestaurantStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRestaurantStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRestaurantStatus.Name = "btnRestaurantStatus";
            this.btnRestaurantStatus.Click += new System.EventHandler(this.btnRestaurantStatus_Click);
            // 
            // btnDailyReport
            // 
            this.btnDailyReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDailyReport.Name = "btnDailyReport";
            this.btnDailyReport.Click += new System.EventHandler(this.btnDailyReport_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnPosSettings
            // 
            this.btnPosSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPosSettings.Name = "btnPosSettings";
            this.btnPosSettings.Click += new System.EventHandler(this.btnPosSettings_Click);
            // 
            // btnPosSync
            // 
            this.btnPosSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPosSync.Name = "btnPosSync";
            this.btnPosSync.Click += new System.EventHandler(this.btnPosSync_Click);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Name = "MainTabControl";
            foreach (ListView listView in new[] { lvPendingOrders, lvPendingReservations, lvProcessedOrders, lvProcessedReservations })
            {
                var tabPage = new TabPage { Padding = new Padding(3) };
                tabPage.Controls.Add(listView);
                this.MainTabControl.TabPages.Add(tabPage);
            }
            // 
            // pollTimer
            // 
            this.pollTimer.Interval = 15000;
            this.pollTimer.Tick += new System.EventHandler(this.pollTimer_Tick);
            // 
            // MainScreen
            // 
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.toolStrip);
            this.Name = "MainScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.MainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
