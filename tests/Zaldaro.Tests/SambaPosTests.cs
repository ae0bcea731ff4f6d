/*
 * Runs the SambaPos integration against a local server at localhost:9020, loaded from
 * SambaPosData.json, together with an admin API fixture; both are created per test. The screen
 * tests go through the main window and show that saving and syncing stop at the licence checks:
 * nothing is stored and nothing is sent to either server. The other tests call
 * SambaPosPosIntegration directly with the settings object from Settings. They then read the
 * tickets, entities and request log the server keeps to check menu and table conversion, ticket
 * contents, customer naming, payments and error messages.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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
using Zaldaro.Desktop.PosIntegration.SambaPos;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;
using Zaldaro.Stubs.SambaPos;

namespace Zaldaro.Tests
{
    /// <summary>
    /// SambaPOS, against its stand-in: the licence checks stay in force, and the work behind them
    /// runs with the settings stored as the save would store them.
    /// </summary>
    public class SambaPosTests : IDisposable
    {
        /// <summary>
        /// The integration built from Settings talks to this address, and the settings screen is
        /// expected to offer it as its default host.
        /// </summary>
        const string Host = "http://localhost:9020";
        readonly AdminApiFixture _api = new AdminApiFixture();
        /// <summary>
        /// Seed data comes from a JSON file beside the test assembly; the server is started in the
        /// constructor and disposed in Dispose.
        /// </summary>
        readonly SambaPosServer _pos = new SambaPosServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SambaPosData.json"));

        public SambaPosTests()
        {
            _pos.Start();
            Ui.FreshSettings();
            AppSettings.Current.PosIntegrationType = (int)PosIntegrationType.SambaPos;
        }

        public void Dispose() { Ui.CloseAll(); _pos.Dispose(); _api.Dispose(); }

        /// <summary>
        /// Full settings with working credentials; passing "wrong" as the password makes the token
        /// request fail. All five street and area fields map to one "Address" field, so the stored
        /// address is joined text, as checked later for "1 New Road, ".
        /// </summary>
        static SambaPosSettingsDTO Settings(string password = "sambapos") => new SambaPosSettingsDTO
        {
            LicenseUserName = "owner@harbourgrill.example", Host = Host, ApplicationIdentifier = "melsatro", Username = "admin", Password = password,
            TerminalName = "Server", MenuName = "Menu", CutomersEntityType = "Customers", TablesEntityType = "Tables",
            DeliveryTicketType = "Delivery Ticket", DeliveryDepartment = "Delivery", PickupTicketType = "Ticket", PickupDepartment = "Takeaway",
            EatInTicketType = "Ticket", EatInDepartment = "Restaurant", TableOrderTicketType = "Ticket", TableOrderDepartment = "Restaurant",
            RewardPointName = "Points", DiscountName = "Discount", DeliveryFeeName = "Delivery Fee", ServiceChargeName = "Service", CardSurchargeName = "Surcharge", TipName = "Tip",
            CustomerIDType = SambaPosCustomerIDType.FullName, CustomerFullName = "Name", CustomerEmail = "Email", CustomerMobile = "Phone",
            AddressStreet1 = "Address", AddressStreet2 = "Address", AddressStreet3 = "Address", AddressDistrictName = "Address", AddressStateProvinceName = "Address",
            AddressCityTownName = "City", AddressPostalCode = "Postcode", PaymentMethodStripe = "Stripe", PaymentMethodPaypal = "PayPal", PaymentMethodiDeal = "iDeal", PaymentMethodMoka = "Moka",
            TicketTagOrderNo = "Order No", TicketTagOrderDate = "Order Date", TicketTagOrderTime = "Order Time", TicketTagOrderMethod = "Order Method", TicketTagPaymentMethod = "Payment Method",
            TicketTagOrderAddress = "Address", TicketTagDeliveryArea = "Delivery Area", TicketTagEta = "ETA",
            OrderMethodDeliveryName = "Delivery", OrderMethodPickupName = "Pickup", OrderMethodEatInName = "EatIn", OrderMethodTableOrderName = "TableOrder"
        };

        [Fact]
        public void Settings_DefaultsTest_SaveRefusedWithoutLicence()
        {
            MainScreen main = Ui.LogIn(_api);
            Form settings = Ui.OpenFromMain(main, "btnPosSettings", "SambaPosPosIntegrationSettingsScreen");
            TextBox host = Ui.Run(() => Ui.Find<TextBox>(settings, "HostTextBox"));
            Assert.Equal(Host, Ui.Run(() => host.Text));
            Assert.Equal("melsatro", Ui.Run(() => Ui.Find<TextBox>(settings, "ApplicationIdentifierTextBox").Text));

            Button test = Ui.Run(() => Ui.Find<Button>(settings, "btnTestConnection"));
            // The right credentials succeed.
            Ui.Post(() => { Ui.Find<TextBox>(settings, "UserNameTextBox").Text = "admin"; Ui.Find<TextBox>(settings, "PasswordTextBox").Text = "sambapos"; test.PerformClick(); });
            Assert.Contains("Success!", Ui.AnswerMessageBox("OK"));
            Ui.Post(() => { Ui.Find<TextBox>(settings, "PasswordTextBox").Text = "wrong"; test.PerformClick(); });
            string refused = Ui.AnswerMessageBox("OK");
            Assert.Contains("Failed!", refused);
            // A wrong password fails, and the message carries the token endpoint's OAuth error
            // code invalid_grant.
            Assert.Contains("invalid_grant", refused);
            Ui.Post(() => { host.Text = ""; test.PerformClick(); });
            // An empty host fails before any credentials matter.
            Assert.Contains("Failed!", Ui.AnswerMessageBox("OK"));

            Ui.Post(() => { host.Text = Host; Ui.Find<TextBox>(settings, "PasswordTextBox").Text = "sambapos"; Ui.Find<Button>(settings, "btnSave").PerformClick(); });
            // Valid credentials still do not let the save through without a licence.
            Assert.Contains("SambaPOS License Not Found!", Ui.AnswerMessageBox("OK"));
            // Nothing is stored when the save is refused.
            Assert.Null(AppSettings.Current.SambaPosSettings);
            // Before refusing, the save asked the POS for its UserName global setting.
            Assert.Contains(_pos.Received, q => q.Contains("getGlobalSetting(name:\"UserName\")"));
        }

        [Fact]
        public void Sync_StopsAtTheLicenceServer_NothingSent()
        {
            AppSettings.Current.SambaPosSettings = JsonConvert.SerializeObject(Settings());
            MainScreen main = Ui.LogIn(_api);
            Form sync = Ui.OpenFromMain(main, "btnPosSync", "SambaPosPosIntegrationSync");
            foreach (string button in new[] { "btnGetMenu", "btnGetTables" })
            {
                Ui.Post(() => Ui.Find<Button>(sync, button).PerformClick());
                // Both buttons show the licence message and leave the form enabled.
                Assert.Contains("SambaPOS-MelsaTro License Not Found!", Ui.AnswerMessageBox("OK"));
                Assert.True(Ui.Run(() => sync.Enabled));
            }
            // Neither an import reached the admin API nor any request reached the POS, so the
            // licence check comes first.
            Assert.DoesNotContain(_api.Server.Received, r => r.StartsWith("Menu/Import") || r.StartsWith("Table/Import"));
            Assert.Empty(_pos.Received);
        }

        [Fact]
        public void GetMenuAndTables_BehindTheChecks()
        {
            // Calling the integration object directly reaches the work the screens keep behind the
            // licence checks.
            var pos = new SambaPosPosIntegration(Program.AppDataFolder, Settings());
            var result = pos.GetMenu();
            Assert.True(result.ErrorCode == 0, result.Message);
            MenuDTO menu = result.Data;
            Assert.Equal(new[] { "Pizzas", "Drinks", "Favourites" }, menu.Categories.Select(c => c.Name));
            Assert.Equal(new[] { "1", "2", "3" }, menu.Products.Select(p => p.ExternalID));
            var margherita = menu.Products[0];
            Assert.Equal(new[] { "Small", "Large" }, margherita.Sizes.Select(s => s.Name));
            // Options belong to sizes: Small offers 10 and 12, Large offers 11 and 12, so option
            // 12 is shared.
            Assert.Equal(new[] { "10", "12" }, margherita.Sizes[0].Options.Select(o => o.OptionExternalID));
            Assert.Equal(new[] { "11", "12" }, margherita.Sizes[1].Options.Select(o => o.OptionExternalID));
            Assert.Equal(1.20m, menu.Options.Single(o => o.ExternalID == "11").Values.Single(v => v.Name == "Mushrooms").Price);
            Assert.True(menu.Options.Single(o => o.ExternalID == "10").IsMultiSelect);
            Assert.Equal("Tomato and mozzarella", margherita.ShortDescription);
            // GetMenu leaves two files matching SambaPOS_*_Menu_*.json in the app data folder.
            Assert.Equal(2, Directory.GetFiles(Program.AppDataFolder, "SambaPOS_*_Menu_*.json").Length);

            var tables = pos.GetTables();
            // Each table maps to ExternalID:Name:Code:SortOrder, e.g. "1:T1:T1:1".
            Assert.Equal(new[] { "1:T1:T1:1", "2:T2:T2:2" }, tables.Data.Select(t => $"{t.ExternalID}:{t.Name}:{t.Code}:{t.SortOrder}"));
        }

        SambaPosTicket LastTicket => _pos.Tickets.Last();

        [Fact]
        public void AcceptedDeliveryOrder_BecomesAClosedPaidTicket_RefusedTokenIsReported()
        {
            AppSettings.Current.SambaPosSettings = JsonConvert.SerializeObject(Settings());
            MainScreen main = Ui.LogIn(_api);
            // Waits for all four pending orders; the first row is the one whose Order No tag below
            // reads 1001.
            Ui.WaitFor(() => Ui.Find<ListView>(main, "lvPendingOrders").Items.Count == 4, "the orders");
            Ui.Run(() =>
            {
                ListView list = Ui.Find<ListView>(main, "lvPendingOrders");
                list.Items[0].Selected = true;
                Ui.DoubleClick(list);
            });
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance != null, "the order window");
            OrderDetailScreen detail = Ui.Run(() => MainScreen.OrderDetailScreenInstance);
            // Choosing 45 minutes shows up as the ticket's ETA tag "45".
            Ui.Run(() => { Ui.Find<RadioButton>(detail, "Mins45RadioButton").Checked = true; Ui.Find<Button>(detail, "btnAccept").PerformClick(); });
            Ui.WaitFor(() => detail.Enabled && !Ui.Find<Button>(detail, "btnReject").Enabled, "accepted");

            SambaPosTicket ticket = LastTicket;
            Assert.True(ticket.Closed);
            Assert.Equal("Delivery Ticket", ticket.Type);
            Assert.Equal("Ada Lovelace", ticket.Entities["Customers"]);
            // Accepting created a single customer entity whose custom data holds the email and a
            // postcode-bearing value.
            JObject customer = (JObject)_pos.Data["entities"]["Customers"].Single();
            Assert.Equal("ada@example.com", (string)customer["customData"].Single(d => (string)d["name"] == "Email")["value"]);
            Assert.Contains("BS1 4DJ", (string)customer["customData"].Single(d => (string)d["name"] == "Postcode")["value"]);
            var tags = ticket.Tags.ToDictionary(t => (string)t["tagName"], t => (string)t["tag"]);
            Assert.Equal("1001", tags["Order No"]);
            Assert.Equal("Delivery", tags["Order Method"]);
            Assert.Equal("Stripe", tags["Payment Method"]);
            Assert.Equal("45", tags["ETA"]);
            // Calculations appear in order: discount first, then delivery fee, each as name and
            // amount.
            Assert.Equal(new[] { "Discount:1.00", "Delivery Fee:2.50" }, ticket.Calculations.Select(c => $"{c["name"]}:{(decimal)c["amount"]:0.00}"));
            // The burger has no portion, so that field is empty; the pizza keeps its size "Large".
            Assert.Equal(new[] { "Cheeseburger::2:8.50", "Margherita:Large:1:11.00" }, ticket.Orders.Select(o => $"{o["name"]}:{o["portion"]}:{o["quantity"]}:{(decimal)o["price"]:0.00}"));
            // Extras become priced tags; the note becomes a tag with no price.
            Assert.Equal(new[] { "Extras:Bacon:1.5", "Extras:Extra cheese:1.0", "Note:No onions:" }, ((JArray)ticket.Orders[0]["tags"]).Select(t => $"{t["tagName"]}:{t["tag"]}:{t["price"]}"));
            // One payment covers the full 34.50.
            Assert.Equal("Stripe:Stripe:34.50", string.Join(",", ticket.Payments.Select(p => $"{p["paymentTypeName"]}:{p["description"]}:{(decimal)p["amount"]:0.00}")));
            Ui.Run(() => detail.Close());
            Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "closed");

            // A token the POS refuses: reported, and the acceptance stands.
            AppSettings.Current.SambaPosSettings = JsonConvert.SerializeObject(Settings("wrong"));
            int tickets = _pos.Tickets.Count;
            OrderDTO order = _api.Server.Data.Orders.Single(o => o.ID == 1003);
            Ui.Run(() => AcceptedOrderService.PassOnAndPrint(order));
            // The failure shows the error popup with the create-order message while the order
            // stays accepted, and no ticket is added.
            Assert.Equal(Lang.Get(LangKey.ERROR_POS_INTEGRATION_CREATE_ORDER), Ui.Run(() => Ui.Find<Label>(Ui.WaitForForm("ErrorPopup"), "lblMessage").Text));
            Assert.Equal(tickets, _pos.Tickets.Count);
        }

        [Fact]
        public void Rules_CustomerNameByIdType_PositiveCalculationsOnly_PaymentNameById()
        {
            // Deep copy through JSON, so the edits below leave the seeded order unchanged.
            OrderDTO order = JsonConvert.DeserializeObject<OrderDTO>(JsonConvert.SerializeObject(_api.Server.Data.Orders.Single(o => o.ID == 1001)));
            var settings = Settings();
            // FullNameID joins the full name and the customer ID with an underscore.
            settings.CustomerIDType = SambaPosCustomerIDType.FullNameID;
            // Payment method 210 is named Stripe in the ticket.
            order.PaymentMethod.ID = 210;
            order.Tip = 2;
            Assert.Equal(0, new SambaPosPosIntegration(Program.AppDataFolder, settings).CreateOrder(order).ErrorCode);
            Assert.Equal("Ada Lovelace_101", LastTicket.Entities["Customers"]);
            // The tip adds a Tip calculation; Service and Surcharge are configured but do not
            // appear on this ticket.
            Assert.Equal(new[] { "Discount", "Delivery Fee", "Tip" }, LastTicket.Calculations.Select(c => (string)c["name"]));
            Assert.Equal("Stripe", (string)LastTicket.Payments.Single()["paymentTypeName"]);

            settings.CustomerIDType = SambaPosCustomerIDType.FullNameMobile;
            // FullNameMobile joins the name and the mobile number, and method 211 pays as PayPal.
            order.PaymentMethod.ID = 211;
            Assert.Equal(0, new SambaPosPosIntegration(Program.AppDataFolder, settings).CreateOrder(order).ErrorCode);
            Assert.Equal("Ada Lovelace_07700 900101", LastTicket.Entities["Customers"]);
            Assert.Equal("PayPal", (string)LastTicket.Payments.Single()["paymentTypeName"]);

            // A payment the settings do not name closes the ticket unpaid.
            settings.CustomerIDType = SambaPosCustomerIDType.Mobile;
            // Method 205 has no payment name in the settings, so the ticket closes with no
            // payment.
            order.PaymentMethod.ID = 205;
            Assert.Equal(0, new SambaPosPosIntegration(Program.AppDataFolder, settings).CreateOrder(order).ErrorCode);
            Assert.Equal("07700 900101", LastTicket.Entities["Customers"]);
            Assert.Empty(LastTicket.Payments);
            Assert.True(LastTicket.Closed);
        }

        [Fact]
        public void CustomerAddress_UnmappedPartLeftOut_KnownCustomerUpdated_UnknownEntityTypeReported()
        {
            OrderDTO order = JsonConvert.DeserializeObject<OrderDTO>(JsonConvert.SerializeObject(_api.Server.Data.Orders.Single(o => o.ID == 1001)));
            var settings = Settings();
            // With Street3 unmapped, that address part is left out.
            settings.AddressStreet3 = null;
            var pos = new SambaPosPosIntegration(Program.AppDataFolder, settings);
            Assert.Equal(0, pos.CreateOrder(order).ErrorCode);
            order.CustomerAddress.Street1 = "1 New Road";
            // A second order for the same customer updates its entity instead of adding one, so
            // Single below still finds one.
            ResultDTO result = pos.CreateOrder(order);
            Assert.True(result.ErrorCode == 0, result.Message);
            JArray customData = (JArray)_pos.Data["entities"]["Customers"].Single()["customData"];
            // The updated address leads with the new street, with parts joined by ", ".
            Assert.StartsWith("1 New Road, ", (string)customData.Single(d => (string)d["name"] == "Address")["value"]);
            Assert.Contains("BS1 4DJ", (string)customData.Single(d => (string)d["name"] == "Postcode")["value"]);

            // Entity type names the POS does not have are reported by name, both when creating
            // orders and when reading tables.
            settings.CutomersEntityType = "Customer";
            settings.TablesEntityType = "Table";
            pos = new SambaPosPosIntegration(Program.AppDataFolder, settings);
            Assert.Contains("Entity type 'Customer' not found.", pos.CreateOrder(order).Message);
            Assert.Contains("Entity type 'Table' not found.", pos.GetTables().Message);
        }
    }
}
