/*
 * Drives the settings window, the order template editor and auto-accept through a logged-in
 * MainScreen, each test starting from reset settings with the receipt printer chosen. Controls are
 * found by name and touched only inside Ui.Run or Ui.Post. Where a click raises a message box or
 * another window, the click is posted so the test thread can answer the box or wait for the
 * window. Results are checked where they land: AppSettings after a reload, the saved template
 * file, the last PDF or receipt printed, and the order data held by the AdminApiFixture's server.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Screens;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Tests
{
    /// <summary>
    /// Settings, template editing and auto-accept, through the windows MainScreen opens.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own server and
        /// data, and Dispose tears them down.
        /// </summary>
        readonly AdminApiFixture _api = new AdminApiFixture();
        readonly MainScreen _main;

        /// <summary>
        /// Settings are reset and the printer chosen before Ui.LogIn opens MainScreen, so the login
        /// and the window it opens already see them.
        /// </summary>
        public SettingsTests()
        {
            Ui.FreshSettings();
            PrintingTests.UseReceiptPrinter();
            _main = Ui.LogIn(_api);
        }

        public void Dispose() { Ui.CloseAll(); _api.Dispose(); }

        /// <summary>
        /// Clicks the main window's settings button; the cast throws if the window Ui.OpenFromMain
        /// returns is of another type.
        /// </summary>
        SettingsScreen OpenSettings() => (SettingsScreen)Ui.OpenFromMain(_main, "btnSettings", "SettingsScreen");

        /// <summary>
        /// Short form of Ui.Find, to keep the many control lookups on one line each.
        /// </summary>
        static T C<T>(Form form, string name) where T : Control => Ui.Find<T>(form, name);

        [Fact]
        public void Settings_SavedAndBackAfterRestart_BadNumbersWarn()
        {
            SettingsScreen settings = OpenSettings();
            Ui.Run(() =>
            {
                C<ComboBox>(settings, "cbxPrinter").SelectedItem = "PDF";
                C<RadioButton>(settings, "rbtnESCPOSPrinter").Checked = true;
                C<CheckBox>(settings, "cbxCustomSize").Checked = false;
                C<TextBox>(settings, "txtCharsPerLine").Text = "42";
                // Set by value rather than index, so the combo must hold an item with this value,
                // which then has to come back as AppSettings.Encoding.
                C<ComboBox>(settings, "cbxEncoding").SelectedValue = 857;
                C<TextBox>(settings, "txtCopies").Text = "2";
                // Index 1 is expected back as PrintTemplateSource.Server, so this line depends on
                // the combo's item order.
                C<ComboBox>(settings, "cbxPrintTemplateSource").SelectedIndex = 1;
                C<CheckBox>(settings, "cbxHideAlertPopup").Checked = true;
                // Index 2 is checked below against the PosIntegrationType value stored, which
                // again ties the test to the item order.
                C<ComboBox>(settings, "cbxPosIntegration").SelectedIndex = 2;
                C<CheckBox>(settings, "cbxEnableApiServer").Checked = true;
                C<TextBox>(settings, "txtApiServerUrl").Text = "http://127.0.0.1:9797/";
            });
            // With the popup hidden, the mute box must end up both ticked and disabled, although
            // the test never ticks it.
            Assert.True(Ui.Run(() => C<CheckBox>(settings, "cbxAlertMute").Checked && !C<CheckBox>(settings, "cbxAlertMute").Enabled));
            Ui.Run(() => C<Button>(settings, "btnOk").PerformClick());
            // The window clearing MainScreen.SettingsScreenInstance is the sign the OK went
            // through, so the file is only reread after that.
            Ui.WaitFor(() => MainScreen.SettingsScreenInstance == null, "the settings window closed");

            // A restart reads the file anew.
            AppSettings.Reload();
            AppSettings saved = AppSettings.Current;
            Assert.Equal("PDF", saved.Printer);
            Assert.True(saved.PosPrinter);
            Assert.Equal(42, saved.CharsPerLine);
            Assert.Equal(857, saved.Encoding);
            Assert.Equal(2, saved.PrintCopies);
            Assert.Equal(PrintTemplateSource.Server, saved.PrintTemplateSource);
            Assert.True(saved.AlertMute && saved.HideAlertPopup);
            Assert.Equal((int)PosIntegrationType.JaldeTor, saved.PosIntegrationType);
            Assert.True(saved.EnableApiServer);
            Assert.Equal("http://127.0.0.1:9797/", saved.ApiServerUrl);

            // Reopening the window checks the load side: the controls must show the values just
            // saved.
            settings = OpenSettings();
            Assert.Equal("PDF", Ui.Run(() => C<ComboBox>(settings, "cbxPrinter").Text));
            Assert.Equal(857, Ui.Run(() => C<ComboBox>(settings, "cbxEncoding").SelectedValue));
            Assert.Equal(2, Ui.Run(() => C<ComboBox>(settings, "cbxPosIntegration").SelectedIndex));

            // Posted because the failing OK opens a message box, and a modal box keeps the click
            // from returning until Ui.AnswerMessageBox answers it.
            Ui.Post(() =>
            {
                C<CheckBox>(settings, "cbxCustomSize").Checked = true;
                // Custom size is ticked so the width field counts; a non-numeric width must be
                // refused with INVALID_PARAMETER.
                C<TextBox>(settings, "txtCustomWidth").Text = "abc";
                C<Button>(settings, "btnOk").PerformClick();
            });
            Assert.Contains(Lang.Get(LangKey.INVALID_PARAMETER), Ui.AnswerMessageBox("OK"));
            // The window staying visible shows the refused OK did not close it.
            Assert.True(Ui.Run(() => settings.Visible));

            Ui.Post(() =>
            {
                // Custom size goes back off so the copy count is the only bad value; 300 copies
                // must be refused the same way.
                C<CheckBox>(settings, "cbxCustomSize").Checked = false;
                C<TextBox>(settings, "txtCopies").Text = "300";
                C<Button>(settings, "btnOk").PerformClick();
            });
            Assert.Contains(Lang.Get(LangKey.INVALID_PARAMETER), Ui.AnswerMessageBox("OK"));
            Assert.True(Ui.Run(() => settings.Visible));
        }

        [Fact]
        public void EditedOrderTemplate_IsWhatPrints()
        {
            SettingsScreen settings = OpenSettings();
            // Posted, and the editor then looked up in Application.OpenForms, so the test thread
            // is free to wait for the window to appear.
            Ui.Post(() => C<Button>(settings, "btnEditOrderTamplate").PerformClick());
            EditHtmlTemplateScreen editor = null;
            Ui.WaitFor(() => (editor = Application.OpenForms.OfType<EditHtmlTemplateScreen>().FirstOrDefault()) != null, "the template editor");
            Ui.Run(() =>
            {
                TextBox template = C<TextBox>(editor, "txtTemplate");
                // The template opened for editing loops over the order's items, which the print
                // below relies on.
                Assert.Contains("{{#each Order.Items}}", template.Text);
                template.Text = template.Text.Replace("<body>", "<body><p>Kitchen copy</p>");
                C<Button>(editor, "btnSave").PerformClick();
            });
            // Saving writes the edited text to PrintOrderFileName in the app data folder.
            Assert.Contains("Kitchen copy", File.ReadAllText(Path.Combine(Program.AppDataFolder, PrintService.PrintOrderFileName)));

            // PDF output can be read back as text, which a receipt printer's output cannot be
            // checked for here.
            AppSettings.Current.Printer = "PDF";
            // LocalFile makes the print use the file just saved.
            new PrintService().PrintOrder(_api.Server.Data.Orders.Single(o => o.ID == 1001), PrintTemplateSource.LocalFile);
            string text = PrintingTests.LastPdfText();
            Assert.Contains("Kitchen copy", text);
            // An item name in the output shows the template's item loop still renders after the
            // edit.
            Assert.Contains("Cheeseburger", text);
        }

        [Fact]
        public void AutoAccept_OrdersWithATimeAreAcceptedAndPrinted_OthersStayPending()
        {
            // Set straight on AppSettings.Current instead of through the window; 20 minutes is
            // expected back as the accepted order's Eta.
            AppSettings.Current.AutoOrderAccept = true;
            AppSettings.Current.AutoAcceptDeliveryTime = 20;
            AppSettings.Current.AutoPrint = true;
            AppSettings.Current.PosPrinter = true;
            OrderDTO delivery = _api.Server.Data.Orders.Single(o => o.ID == 1001);
            // A delivery order that copies customer, address and items from order 1001.
            _api.Server.AddOrder(new OrderDTO { ID = 1100, OrderMethod = OrderMethod.Delivery, Status = OrderStatus.Pending, Customer = delivery.Customer, CustomerAddress = delivery.CustomerAddress,
                Restaurant = delivery.Restaurant, Items = delivery.Items, Tax = delivery.Tax, Total = 12, SubTotal = 12, CreationDate = DateTime.Now });
            // A pickup order with the same content but no address; it must stay pending.
            _api.Server.AddOrder(new OrderDTO { ID = 1101, OrderMethod = OrderMethod.Pickup, Status = OrderStatus.Pending, Customer = delivery.Customer,
                Restaurant = delivery.Restaurant, Items = delivery.Items, Tax = delivery.Tax, Total = 12, SubTotal = 12, CreationDate = DateTime.Now });

            // Runs the poll at once, so the test need not wait for the next one.
            Ui.Run(() => _main.CheckPendingNotifications());
            // Acceptance comes back asynchronously, hence the wait on the server's data.
            Ui.WaitFor(() => _api.Server.Data.Orders.Single(o => o.ID == 1100).Status == OrderStatus.Accepted, "the delivery order accepted");
            Assert.Equal(20, _api.Server.Data.Orders.Single(o => o.ID == 1100).Eta);
            // Auto-print must have sent the accepted order's number to the receipt printer.
            Ui.WaitFor(() => PrintingTests.ReceiptPrinted && PrintingTests.Receipt(437).Contains("#1100"), "the accepted order printed");
            Assert.Equal(OrderStatus.Pending, _api.Server.Data.Orders.Single(o => o.ID == 1101).Status);
            // Seeded order 1003 must also be left pending by the poll.
            Assert.Equal(OrderStatus.Pending, _api.Server.Data.Orders.Single(o => o.ID == 1003).Status);
        }
    }
}
