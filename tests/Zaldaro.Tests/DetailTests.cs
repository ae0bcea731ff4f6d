using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Screens;

namespace Zaldaro.Tests
{
    /// <summary>
    /// Order and reservation detail, opened from MainScreen's lists as a user opens them.
    /// </summary>
    public class DetailTests : IDisposable
    {
        readonly AdminApiFixture _api = new AdminApiFixture();
        readonly MainScreen _main;

        public DetailTests()
        {
            Ui.FreshSettings();
            // Printing goes to the receipt printer that PrintingTests reads, and PosPrinter is on
            // before LogIn, so Receipt and ReceiptPrinted can check what was printed.
            PrintingTests.UseReceiptPrinter();
            AppSettings.Current.PosPrinter = true;
            _main = Ui.LogIn(_api);
            Ui.WaitFor(() => List("lvPendingOrders").Items.Count == 4 && List("lvProcessedOrders").Items.Count == 3 && List("lvPendingReservations").Items.Count == 2, "the lists");
        }

        public void Dispose() { Ui.CloseAll(); _api.Dispose(); }

        ListView List(string name) => Ui.Find<ListView>(_main, name);

        /// <summary>Double-clicks the row of that ID, as the user opens it.</summary>
        T Open<T>(string list, int id, Func<T> instance) where T : Form
        {
            Ui.Run(() =>
            {
                ListView listView = List(list);
                // The list's parent is its TabPage, and that tab is brought up before the row is
                // double-clicked.
                _main.MainTabControl.SelectedTab = (TabPage)listView.Parent;
                // Every row is set, so only the row whose text equals the ID stays selected. An ID
                // that is not in the list leaves nothing selected.
                foreach (ListViewItem item in listView.Items) { item.Selected = item.Text == id.ToString(); }
                Ui.DoubleClick(listView);
            });
            // The window must be both set and visible before it is returned, so a test never works
            // on a form that is still opening.
            Ui.WaitFor(() => instance() != null && instance().Visible, "the detail window");
            return Ui.Run(instance);
        }

        OrderDetailScreen OpenOrder(string list, int id) => Open(list, id, () => MainScreen.OrderDetailScreenInstance);

        /// <summary>
        /// Looks the control up on the UI thread. The tests still read or change its properties
        /// inside their own Ui.Run or Ui.Post.
        /// </summary>
        static T Control<T>(Form form, string name) where T : Control => Ui.Run(() => Ui.Find<T>(form, name));

        [Fact]
        public void OpenOrder_ShowsIt_PendingWithAnswers_ProcessedWithout_OneAtATime()
        {
            OrderDetailScreen detail = OpenOrder("lvPendingOrders", 1001);
            Assert.Equal("1001", Ui.Run(() => Control<Label>(detail, "lblID").Text));
            Assert.Equal("Harbour Grill", Ui.Run(() => Control<Label>(detail, "lblRestaurantName").Text));
            // Order 1001 shows the ASAP text in its date label. Order 1002, opened below as
            // scheduled, shows its date in red instead.
            Assert.Equal(Lang.Get(LangKey.ASAP), Ui.Run(() => Control<Label>(detail, "lblOrderDate").Text));
            string customer = Ui.Run(() => Control<TextBox>(detail, "txtCustomer").Text);
            Assert.Contains("Ada Lovelace", customer);
            Assert.Contains("12 Quay Street Flat 3", customer);
            Assert.Equal(new[] { "Cheeseburger", "Margherita (Large)" }, Ui.Run(() => Control<DataGridView>(detail, "gridOrder").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray()));
            Assert.Equal("34.50", Ui.Run(() => Control<Label>(detail, "lblTotal").Text));
            // A pending order shows the accept group and the reject button. A processed order,
            // checked at the end of this test, shows neither.
            Assert.True(Ui.Run(() => Control<GroupBox>(detail, "gbxOrderAccept").Visible && Control<Button>(detail, "btnReject").Visible));

            // One order window at a time: another double-click brings the open one forward.
            Assert.Same(detail, OpenOrder("lvPendingOrders", 1002));
            Ui.Run(() => detail.Close());
            // Open returns whatever instance is set, so waiting for the instance to clear keeps
            // the next Open from handing back this closed window.
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "the instance cleared");

            OrderDetailScreen scheduled = OpenOrder("lvPendingOrders", 1002);
            Assert.Equal(Color.Red, Ui.Run(() => Control<Label>(scheduled, "lblOrderDate").ForeColor));
            Ui.Run(() => scheduled.Close());
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "the instance cleared");

            OrderDetailScreen processed = OpenOrder("lvProcessedOrders", 990);
            Assert.False(Ui.Run(() => Control<GroupBox>(processed, "gbxOrderAccept").Visible || Control<Button>(processed, "btnReject").Visible));
        }

        [Fact]
        public void Accept_PresetAndCustomEta_BadCustomWarns_AutoPrints()
        {
            // AutoPrint is turned on before the window opens, so the accept in this test also
            // prints a receipt.
            AppSettings.Current.AutoPrint = true;
            OrderDetailScreen detail = OpenOrder("lvPendingOrders", 1001);
            Ui.Run(() => { Control<RadioButton>(detail, "Mins30RadioButton").Checked = true; Control<Button>(detail, "btnAccept").PerformClick(); });
            // Once the accept is done, the window is enabled again, but the accept group and the
            // reject button stay disabled.
            Ui.WaitFor(() => detail.Enabled && !Control<GroupBox>(detail, "gbxOrderAccept").Enabled && !Control<Button>(detail, "btnReject").Enabled, "the answer controls off");
            Assert.Equal(30, _api.Server.Data.Orders.Single(o => o.ID == 1001).Eta);
            Assert.True(PrintingTests.ReceiptPrinted);
            Assert.Contains("#1001", PrintingTests.Receipt(437));
            Ui.WaitFor(() => List("lvPendingOrders").Items.Count == 3 && List("lvProcessedOrders").Items.Count == 4, "the lists refreshed");
            Ui.Run(() => detail.Close());
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "the instance cleared");

            detail = OpenOrder("lvPendingOrders", 1003);
            // Counts the requests so far, so only requests sent after this point are checked for
            // an Order/Accept.
            int calls = _api.Server.Received.Count;
            // A custom ETA of 300 brings up the warning box and no accept request is sent. A value
            // of 25 is then accepted and stored as the order's Eta.
            Ui.Post(() => { Control<RadioButton>(detail, "CustomRadioButton").Checked = true; Control<ComboBox>(detail, "CustomEtaComboBox").Text = "300"; Control<Button>(detail, "btnAccept").PerformClick(); });
            Assert.Contains(Lang.Get(LangKey.ENTER_VALID_ETA_WARNING), Ui.AnswerMessageBox("OK"));
            Assert.DoesNotContain(_api.Server.Received.Skip(calls), r => r.StartsWith("Order/Accept"));

            Ui.Run(() => { Control<ComboBox>(detail, "CustomEtaComboBox").Text = "25"; Control<Button>(detail, "btnAccept").PerformClick(); });
            Ui.WaitFor(() => detail.Enabled && !Control<GroupBox>(detail, "gbxOrderAccept").Enabled, "accepted");
            Assert.Equal(25, _api.Server.Data.Orders.Single(o => o.ID == 1003).Eta);
        }

        [Fact]
        public void Reject_WithFavouriteReason_CancelSendsNothing()
        {
            OrderDetailScreen detail = OpenOrder("lvPendingOrders", 1001);
            Ui.Post(() => Control<Button>(detail, "btnReject").PerformClick());
            OrderRejectScreen reject = null;
            Ui.WaitFor(() => (reject = Application.OpenForms.OfType<OrderRejectScreen>().FirstOrDefault()) != null, "the reject window");
            Ui.Run(() => Control<Button>(reject, "btnCancel").PerformClick());
            Ui.WaitFor(() => !Application.OpenForms.OfType<OrderRejectScreen>().Any(), "the reject window closed");
            // Cancelling the reject window sends no Order/Reject request.
            Assert.DoesNotContain(_api.Server.Received, r => r.StartsWith("Order/Reject"));

            Ui.Post(() => Control<Button>(detail, "btnReject").PerformClick());
            Ui.WaitFor(() => (reject = Application.OpenForms.OfType<OrderRejectScreen>().FirstOrDefault()) != null, "the reject window");
            Ui.Run(() =>
            {
                Control<ComboBox>(reject, "cbxReason").Text = "Out of stock";
                Control<CheckBox>(reject, "cbxAddToFavourites").Checked = true;
                Control<Button>(reject, "btnOk").PerformClick();
            });
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "the order window closed");
            Assert.Equal("Out of stock", _api.Server.Data.RejectReasons[1001]);
            // The reason is stored for order 1001, and ticking favourites saves it in
            // OrderRejectReasons with a trailing semicolon. The same value after
            // AppSettings.Reload shows that it was written out, not just held in memory.
            Assert.Equal("Out of stock;", AppSettings.Current.OrderRejectReasons);
            AppSettings.Reload();
            Assert.Equal("Out of stock;", AppSettings.Current.OrderRejectReasons);
            Ui.WaitFor(() => List("lvPendingOrders").Items.Count == 3, "the lists refreshed");

            // A new reject window offers the saved favourite as its only reason.
            Assert.Equal(new[] { "Out of stock" }, Ui.Run(() => Ui.Find<ComboBox>(new OrderRejectScreen(), "cbxReason").Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void Close_AsksFirstUntilAPrintSucceeds_ThenClosesAtOnce()
        {
            OrderDetailScreen detail = OpenOrder("lvPendingOrders", 1001);
            // Points raw printing at a directory path that cannot exist, so the print that follows
            // fails with the printing error.
            Environment.SetEnvironmentVariable("ZALDARO_RAW_PRINTER_DIR", "/dev/null/none");
            Ui.Post(() => Control<Button>(detail, "btnPrint").PerformClick());
            Assert.Contains(Lang.Get(LangKey.ERROR_PRINTING), Ui.AnswerMessageBox("OK"));
            PrintingTests.UseReceiptPrinter();
            Ui.Post(() => Control<Button>(detail, "btnClose").PerformClick());
            // No print has succeeded yet, so closing asks first, and answering No keeps the window
            // open.
            Assert.Contains(Lang.Get(LangKey.CLOSE_WITHOUT_PRINTING), Ui.AnswerMessageBox("No"));
            Assert.True(Ui.Run(() => detail.Visible));

            Ui.Run(() => Control<Button>(detail, "btnPrint").PerformClick());
            Assert.True(PrintingTests.ReceiptPrinted);
            Ui.Run(() => Control<Button>(detail, "btnClose").PerformClick());
            // After the successful print, Close shuts the window without asking.
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "closed without asking");
        }

        [Fact]
        public void Reservations_AcceptRejectAfterConfirmingPrint()
        {
            ReservationDetailScreen detail = Open("lvPendingReservations", 501, () => MainScreen.ReservationDetailScreenInstance);
            Assert.Contains("Ada Lovelace", Ui.Run(() => Control<TextBox>(detail, "txtCustomer").Text));
            // Approving needs no confirmation, while rejecting below asks first.
            Ui.Run(() => Control<Button>(detail, "btnApprove").PerformClick());
            Ui.WaitFor(() => detail.Enabled && !Control<Button>(detail, "btnApprove").Enabled && !Control<Button>(detail, "btnReject").Enabled, "the buttons off");
            Assert.Equal((byte)ReservationStatus.Accepted, _api.Server.Data.Reservations.Single(r => r.ID == 501).Status);
            Ui.WaitFor(() => List("lvPendingReservations").Items.Count == 1 && List("lvProcessedReservations").Items.Count == 2, "the lists refreshed");
            // The print after the approval holds the reservation's note text.
            Ui.Run(() => Control<Button>(detail, "btnPrint").PerformClick());
            Assert.Contains("Window table please", PrintingTests.Receipt(437));
            Ui.Run(() => detail.Close());
            Ui.WaitFor(() => MainScreen.ReservationDetailScreenInstance == null, "the instance cleared");

            detail = Open("lvPendingReservations", 502, () => MainScreen.ReservationDetailScreenInstance);
            Ui.Post(() => Control<Button>(detail, "btnReject").PerformClick());
            Assert.Contains(Lang.Get(LangKey.REJECT_RESERVATION_CONFIRMATION), Ui.AnswerMessageBox("Yes"));
            // Answering Yes sends the rejection and closes the reservation window.
            Ui.WaitFor(() => MainScreen.ReservationDetailScreenInstance == null, "the reservation window closed");
            Assert.Equal((byte)ReservationStatus.Rejected, _api.Server.Data.Reservations.Single(r => r.ID == 502).Status);
        }
    }
}
