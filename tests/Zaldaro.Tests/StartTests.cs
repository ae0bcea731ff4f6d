/*
 * Exercises the login window, then MainScreen's polling of pending orders and reservations, its
 * notification popups, its four order and reservation lists and the restaurant open and closed
 * toggle, against the AdminApiFixture's server. Every test but the login one starts from Ui.LogIn.
 * Server answers arrive asynchronously, so effects are awaited with Ui.WaitFor, then checked on
 * screen and in the server's data or received requests. Mid-test changes to AppSettings.Current
 * take effect at the next poll, which is forced by calling CheckPendingNotifications. Popups are
 * found in Application.OpenForms, and their kind and sound player are read from private fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Screens;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Tests
{
    /// <summary>
    /// Start: the login window and MainScreen as Program joins them, against the stand-in.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// One fixture per test instance, so each test sees the same seeded orders and
        /// reservations.
        /// </summary>
        readonly AdminApiFixture _api = new AdminApiFixture();
        public StartTests() { Ui.FreshSettings(); }
        public void Dispose() { Ui.CloseAll(); _api.Dispose(); }

        /// <summary>
        /// Copies the open popups to an array on the UI thread, so callers count and filter a
        /// snapshot rather than the live form list.
        /// </summary>
        static NotificationScreen[] Popups() => Ui.Run(() => Application.OpenForms.OfType<NotificationScreen>().ToArray());

        /// <summary>
        /// Reads the private _notificationType field, the only way shown here to tell the popup
        /// kinds apart.
        /// </summary>
        static NotificationType PopupType(NotificationScreen popup) => (NotificationType)Ui.Field(popup, "_notificationType");

        [Fact]
        public void Login_WrongPasswordStays_RightPasswordOpensMainScreen()
        {
            // Created and shown inside Ui.Run so the window belongs to the UI thread.
            LoginScreen login = Ui.Run(() =>
            {
                var screen = new LoginScreen();
                screen.Show();
                Ui.Find<TextBox>(screen, "txtEmail").Text = _api.Server.Data.User.Email;
                Ui.Find<TextBox>(screen, "txtPassword").Text = "wrong";
                Ui.Find<Button>(screen, "btnLogin").PerformClick();
                return screen;
            });
            // The label must show the text for InvalidCredentials, which the server returns for
            // the wrong password.
            Ui.WaitFor(() => Ui.Find<Label>(login, "lblError").Text == EnumHelper.ErrorCodeToString((int)ErrorCode.InvalidCredentials), "the error text");
            // A failed login keeps the window up and creates no MainScreen.
            Assert.True(Ui.Run(() => login.Visible && MainScreen.Instance == null));

            Ui.Run(() => { Ui.Find<TextBox>(login, "txtPassword").Text = _api.Server.Data.User.Password; Ui.Find<Button>(login, "btnLogin").PerformClick(); });
            Ui.WaitFor(() => MainScreen.Instance != null && MainScreen.Instance.Visible, "the main window");
            Assert.False(Ui.Run(() => login.Visible));
            Assert.Equal("Harbour Grill", Ui.Run(() => MainScreen.Instance.Text));
            // A good login must leave a session token behind, which later calls in these tests
            // pass to the client.
            Assert.False(string.IsNullOrEmpty(SessionService.SessionToken));
        }

        [Fact]
        public void Watch_PendingPopUp_ClickOpensTab_ConnectionErrorWhenUnreachable()
        {
            MainScreen main = Ui.LogIn(_api);
            // Logging in polls once: one popup for orders and one for reservations.
            Ui.WaitFor(() => Popups().Length == 2, "the order and reservation popups");
            Assert.Equal(4, Ui.Run(() => Ui.Find<ListView>(main, "lvPendingOrders").Items.Count));
            // Without mute the popup carries a sound player.
            Assert.NotNull(Ui.Field(Popups()[0], "_player"));

            NotificationScreen reservationPopup = Popups().Single(p => PopupType(p) == NotificationType.PendingReservation);
            // Clicking the reservation popup's animation switches MainScreen to the reservations
            // tab, index 1.
            Ui.Run(() => Ui.Click(Ui.Find<PictureBox>(reservationPopup, "pboxAnimation")));
            Assert.Equal(1, Ui.Run(() => main.MainTabControl.SelectedIndex));
            NotificationScreen orderPopup = Popups().Single(p => PopupType(p) == NotificationType.PendingOrder);
            Ui.Run(() => Ui.Click(Ui.Find<PictureBox>(orderPopup, "pboxAnimation")));
            Assert.Equal(0, Ui.Run(() => main.MainTabControl.SelectedIndex));
            Ui.WaitFor(() => Ui.Find<ListView>(main, "lvPendingOrders").SelectedItems.Count == 1, "the newest order selected");
            // The order popup picks the newest pending order, 1004, and opens its detail window.
            Assert.Equal(1004, Ui.Run(() => ((OrderDTO)Ui.Find<ListView>(main, "lvPendingOrders").SelectedItems[0].Tag).ID));
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance != null, "the newest order's detail");
            Assert.Equal("1004", Ui.Run(() => Ui.Find<Label>(MainScreen.OrderDetailScreenInstance, "lblID").Text));
            // Both popups close once clicked.
            Assert.Empty(Popups());

            // Muted: the popup shows without a player; hidden: no popup at all.
            AppSettings.Current.AlertMute = true;
            Ui.Run(() => main.CheckPendingNotifications());
            Ui.WaitFor(() => Popups().Length == 2, "the popups again");
            // Muted, the popups still show but carry no player.
            Assert.All(Popups(), p => Assert.Null(Ui.Field(p, "_player")));
            // Closed by hand so the next check starts from no popups.
            Ui.Run(() => { foreach (var p in Popups()) { p.Close(); } });
            AppSettings.Current.HideAlertPopup = true;
            // Read under the stand-in's lock: its threads add requests while the wait reads.
            int Refreshes() { lock (_api.Server.Data) { return _api.Server.Received.Count(r => r.StartsWith("Reservation/Pending")); } }
            // The request count before the poll, to tell when the poll's answer has been handled.
            int refreshes = Refreshes();
            Ui.Run(() => main.CheckPendingNotifications());
            // The answer's handler refreshes the reservations as it goes; once that request is in, the handler is done.
            Ui.WaitFor(() => Refreshes() > refreshes, "the poll's answer");
            // With the popup hidden, the handled answer left no popup open.
            Assert.Empty(Popups());

            AppSettings.Current.HideAlertPopup = false;
            // With the server gone, the next poll fails, and that must show as a connection error
            // popup.
            _api.Server.Dispose();
            Ui.Run(() => main.CheckPendingNotifications());
            Ui.WaitFor(() => Popups().Any(p => PopupType(p) == NotificationType.ConnectionError), "the connection error popup");
        }

        [Fact]
        public void Lists_FilledFromTheService_PendingListsFollowThePoll()
        {
            MainScreen main = Ui.LogIn(_api);
            // Waited for together, as the lists fill from separate asynchronous calls.
            Ui.WaitFor(() => Ui.Find<ListView>(main, "lvPendingReservations").Items.Count == 2
                && Ui.Find<ListView>(main, "lvProcessedOrders").Items.Count == 3
                && Ui.Find<ListView>(main, "lvProcessedReservations").Items.Count == 1, "the four lists");
            // Pending orders list in ascending ID order.
            Assert.Equal(new[] { "1001", "1002", "1003", "1004" }, Ui.Run(() => Ui.Find<ListView>(main, "lvPendingOrders").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));

            // Answered elsewhere: the next poll empties the pending orders and drops the reservation.
            foreach (int id in new[] { 1001, 1002, 1003, 1004 })
            {
                // Accepted through the client directly, as if from another desk; Call waits for
                // each callback before the next request.
                AdminApiFixture.Call<BaseResponse>(cb => _api.Client.AcceptOrder(SessionService.SessionToken, id, 20, cb));
            }
            AdminApiFixture.Call<BaseResponse>(cb => _api.Client.AcceptReservation(SessionService.SessionToken, 501, cb));
            Ui.Run(() => main.CheckPendingNotifications());
            // The poll must drop all four accepted orders and reservation 501, leaving one pending
            // reservation.
            Ui.WaitFor(() => Ui.Find<ListView>(main, "lvPendingOrders").Items.Count == 0
                && Ui.Find<ListView>(main, "lvPendingReservations").Items.Count == 1, "the pending lists at the next poll");
        }

        [Fact]
        public void Restaurant_ClosesAndOpensFromMainScreen()
        {
            MainScreen main = Ui.LogIn(_api);
            var toolStrip = Ui.Find<ToolStrip>(main, "toolStrip");
            // Each click flips the restaurant's state on the server and the label follows,
            // prefixed with the restaurant's name.
            Ui.Run(() => toolStrip.Items["btnRestaurantStatus"].PerformClick());
            Ui.WaitFor(() => toolStrip.Items["lblRestaurant"].Text == "Harbour Grill: " + Lang.Get(LangKey.RESTAURANT_CLOSED), "closed");
            // The server's own data must agree with the label.
            Assert.False(_api.Server.Data.Restaurant.IsOpen);
            Ui.Run(() => toolStrip.Items["btnRestaurantStatus"].PerformClick());
            Ui.WaitFor(() => toolStrip.Items["lblRestaurant"].Text == "Harbour Grill: " + Lang.Get(LangKey.RESTAURANT_OPEN), "open");
            Assert.True(_api.Server.Data.Restaurant.IsOpen);
        }
    }
}
