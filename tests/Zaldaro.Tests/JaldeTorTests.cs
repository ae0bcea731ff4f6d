/*
 * Runs the JaldeTor till integration end to end against a SQLite file that the constructor deletes
 * and rebuilds from JaldeTor.sql before every test, alongside a new admin API fixture and fresh
 * settings. Menu reads go through the integration object directly or through the settings and sync
 * screens. Order writes happen when orders are accepted, after which the tests read the till's
 * tables by piping queries to the sqlite3 shell through Sql. Expected IDs and order numbers
 * therefore count from the script's seed rows, and Dispose calls Ui.CloseAll before disposing the
 * fixture.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Screens;
using Zaldaro.Desktop.PosIntegration.JaldeTor;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;

namespace Zaldaro.Tests
{
    /// <summary>
    /// The JaldeTor till, through its SQLite stand-in created afresh from the script for each test.
    /// </summary>
    public class JaldeTorTests : IDisposable
    {
        /// <summary>
        /// One path for the reset and for every query, so each query sees the seed plus only the
        /// current test's writes.
        /// </summary>
        static readonly string Db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JaldeTor.db");
        readonly AdminApiFixture _api;

        public JaldeTorTests()
        {
            // Built per test and disposed in Dispose, so request counts taken later reflect this
            // test's traffic.
            _api = new AdminApiFixture();
            Ui.FreshSettings();
            // The settings and sync tests open their screens through the generic btnPosSettings
            // and btnPosSync buttons and expect the JaldeTor forms, which relies on this
            // selection.
            AppSettings.Current.PosIntegrationType = (int)PosIntegrationType.JaldeTor;
            // File.Delete does not throw when the file is absent, so the first run works too, and
            // the script below always builds into an empty file.
            File.Delete(Db);
            // .read is a sqlite3 shell command that executes the script's statements against Db.
            Sql(".read " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JaldeTor.sql"));
        }

        public void Dispose() { Ui.CloseAll(); _api.Dispose(); }

        /// <summary>What sqlite3 answers on the stand-in's file, rows on lines, columns split by |.</summary>
        public static string Sql(string query)
        {
            // The database path is the argument and the query arrives on standard input; sqlite3's
            // default list mode prints one row per line with columns joined by |, the format the
            // assertions compare with. UseShellExecute must be false for redirection.
            var process = Process.Start(new ProcessStartInfo("sqlite3", $"\"{Db}\"") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            process.StandardInput.WriteLine(query);
            // Closing stdin ends the shell's input so it exits after the query; otherwise
            // ReadToEnd would never see end of stream.
            process.StandardInput.Close();
            // Trim drops the final newline, so no rows give "" and several rows come back joined
            // by \n, as in "1004|58|42|1|1|1\n1201|…".
            string output = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return output;
        }

        /// <summary>
        /// Named connection "JaldeTor" by default; other tests pass "name=Nothing" to hit the
        /// missing-connection path.
        /// </summary>
        static JaldeTorPosIntegration Till(string connection = "name=JaldeTor") =>
            new JaldeTorPosIntegration(Program.AppDataFolder, new JaldeTorSettingsDTO { DatabaseConnectionString = connection, MelsaTroMenuID = 7 });

        [Fact]
        public void GetMenu_ConvertsTheTill()
        {
            var result = Till().GetMenu();
            Assert.True(result.ErrorCode == 0, result.Message);
            MenuDTO menu = result.Data;
            // Only the last two category IDs are compared and must be "1" then "2"; any categories
            // before them are not checked.
            Assert.Equal(new[] { "1", "2" }, menu.Categories.Select(c => c.ExternalID).Skip(menu.Categories.Count - 2));
            // Product 30 must be left out of the converted menu.
            Assert.DoesNotContain(menu.Products, p => p.ExternalID == "30");
            var margherita = menu.Products.Single(p => p.ExternalID == "10");
            Assert.Equal(new[] { "Small", "Large" }, margherita.Sizes.Select(s => s.Name));
            // Sized products carry prices per size: size 101 is 11.00, while product 20 has no
            // sizes and is priced directly at 1.50.
            Assert.Equal(11.00m, margherita.Sizes.Single(s => s.ExternalID == "101").Price);
            Assert.Equal(1.50m, menu.Products.Single(p => p.ExternalID == "20").Price);

            // Toppings priced per size get a copy of the option for that size.
            var largeToppings = menu.Options.Single(o => o.ExternalID == "1_2");
            // The per-size copy gets its own ID ("1_2") and the size name appended, and prices T-1
            // at 1.20 while the plain option "1" keeps 0.80.
            Assert.Equal("Toppings - Large", largeToppings.Name);
            Assert.Equal(1.20m, largeToppings.Values.Single(v => v.ExternalID == "T-1").Price);
            Assert.Equal(0.80m, menu.Options.Single(o => o.ExternalID == "1").Values.Single(v => v.ExternalID == "T-1").Price);
            Assert.Equal(new[] { "D-1" }, menu.Options.Single(o => o.ExternalID == "2").Values.Select(v => v.ExternalID));

            // The meal deal: one combo group per part, by its MealDealType.
            var deal = menu.Products.Single(p => p.ExternalID == "MEALDEAL_1");
            // The deal becomes a Combo product whose parts are combo groups.
            Assert.Equal((byte)ProductType.Combo, deal.ProductType);
            var groups = menu.ComboGroups.ToDictionary(g => g.ExternalID);
            // Group IDs have three underscore-separated parts; each group lists product:size
            // pairs, and the sizeless product 20 shows an empty size, as in "20:".
            Assert.Equal(new[] { "10:101", "11:103" }, groups["1_1_2"].Products.Select(p => p.ProductExternalID + ":" + p.ProductSizeExternalID));
            Assert.Equal(new[] { "20:" }, groups["1_2_-1"].Products.Select(p => p.ProductExternalID + ":" + p.ProductSizeExternalID));
            Assert.Equal(new[] { "10:100" }, groups["1_3_1"].Products.Select(p => p.ProductExternalID + ":" + p.ProductSizeExternalID));

            // GetMenu leaves two files matching JaldeTor_*_Menu_*.json in the app data folder.
            Assert.Equal(2, Directory.GetFiles(Program.AppDataFolder, "JaldeTor_*_Menu_*.json").Length);
        }

        [Fact]
        public void Settings_TestConnectionAndSave()
        {
            MainScreen main = Ui.LogIn(_api);
            Form settings = Ui.OpenFromMain(main, "btnPosSettings", "JaldeTorPosIntegrationSettingsScreen");
            // Controls are looked up on the UI thread through Ui.Run and reused in the posted
            // actions below.
            TextBox connection = Ui.Run(() => Ui.Find<TextBox>(settings, "DBConnectionStringTextBox"));
            Button test = Ui.Run(() => Ui.Find<Button>(settings, "btnTestConnection"));

            // Ui.Post queues the click without waiting because it raises a modal message box;
            // Ui.AnswerMessageBox presses OK and returns its text.
            Ui.Post(() => { connection.Text = "name=JaldeTor"; test.PerformClick(); });
            Assert.Contains("Success!", Ui.AnswerMessageBox("OK"));
            // An empty string fails outright; a name with no matching connection string reports
            // that name.
            Ui.Post(() => { connection.Text = ""; test.PerformClick(); });
            Assert.Contains("Failed!", Ui.AnswerMessageBox("OK"));
            Ui.Post(() => { connection.Text = "name=Nothing"; test.PerformClick(); });
            Assert.Contains("No connection string named 'Nothing'", Ui.AnswerMessageBox("OK"));

            // "7a" is not a whole number, so saving is refused with the menu ID message.
            Ui.Post(() => { connection.Text = "name=JaldeTor"; Ui.Find<TextBox>(settings, "RestaJetMenuIDTextBox").Text = "7a"; Ui.Find<Button>(settings, "btnSave").PerformClick(); });
            Assert.Contains("Invalid RestaJet Menu ID!", Ui.AnswerMessageBox("OK"));
            // Ui.Run fits here because a valid save shows no message box and closes the form
            // instead.
            Ui.Run(() => { Ui.Find<TextBox>(settings, "RestaJetMenuIDTextBox").Text = "7"; Ui.Find<Button>(settings, "btnSave").PerformClick(); });
            Ui.WaitFor(() => !settings.Visible, "the settings closed");
            // The screen stores its settings as JSON in AppSettings; the text "7" ends up as
            // MelsaTroMenuID 7.
            var saved = JsonConvert.DeserializeObject<JaldeTorSettingsDTO>(AppSettings.Current.JaldeTorSettings);
            Assert.Equal("name=JaldeTor", saved.DatabaseConnectionString);
            Assert.Equal(7, saved.MelsaTroMenuID);

            // Reopening checks that the screen loads the stored JSON back into its text boxes.
            settings = Ui.OpenFromMain(main, "btnPosSettings", "JaldeTorPosIntegrationSettingsScreen");
            Assert.Equal("7", Ui.Run(() => Ui.Find<TextBox>(settings, "RestaJetMenuIDTextBox").Text));
            Assert.Equal("name=JaldeTor", Ui.Run(() => Ui.Find<TextBox>(settings, "DBConnectionStringTextBox").Text));
        }

        [Fact]
        public void MenuSync_ImportsTheTillMenuWithSkipFields_UnreadableTillSendsNothing()
        {
            // Settings are written in the same JSON form the settings screen saves, so the sync
            // screen can use them without the settings screen.
            AppSettings.Current.JaldeTorSettings = JsonConvert.SerializeObject(new JaldeTorSettingsDTO { DatabaseConnectionString = "name=JaldeTor", MelsaTroMenuID = 7 });
            MainScreen main = Ui.LogIn(_api);
            Form sync = Ui.OpenFromMain(main, "btnPosSync", "JaldeTorPosIntegrationSync");
            Ui.Post(() =>
            {
                Ui.Find<CheckBox>(sync, "SkipNameCheckBox").Checked = true;
                Ui.Find<CheckBox>(sync, "SkipPriceCheckBox").Checked = true;
                Ui.Find<Button>(sync, "btnGetMenu").PerformClick();
            });
            Assert.Contains("Success!", Ui.AnswerMessageBox("OK"));
            // The fixture logs each request's path and query; unescaping lets the checks match
            // plain text, and "Name,Price," shows each skipped field followed by a comma.
            string import = Uri.UnescapeDataString(_api.Server.Received.Last(r => r.StartsWith("Menu/Import")));
            Assert.Contains("ID=7", import);
            Assert.Contains("deleteType=2", import);
            Assert.Contains("skipFields=Name,Price,", import);
            Assert.Contains(_api.Server.Data.Menu.Products, p => p.ExternalID == "MEALDEAL_1");
            // The ticked boxes become the stored skip fields; after AppSettings.Reload they are
            // still there, so they were saved, not just held in memory.
            Assert.Equal(new[] { MenuImportSkipField.Name, MenuImportSkipField.Price }, AppSettings.Current.PosIntegrationMenuSkipFields.ToArray());
            AppSettings.Reload();
            Assert.Equal(new[] { MenuImportSkipField.Name, MenuImportSkipField.Price }, AppSettings.Current.PosIntegrationMenuSkipFields.ToArray());

            sync = Ui.OpenFromMain(main, "btnPosSync", "JaldeTorPosIntegrationSync");
            // A reopened sync screen ticks only the stored fields: Name on, Description off.
            Assert.True(Ui.Run(() => Ui.Find<CheckBox>(sync, "SkipNameCheckBox").Checked && !Ui.Find<CheckBox>(sync, "SkipDescriptionCheckBox").Checked));
            Ui.Run(() => sync.Close());

            AppSettings.Current.JaldeTorSettings = JsonConvert.SerializeObject(new JaldeTorSettingsDTO { DatabaseConnectionString = "name=Nothing", MelsaTroMenuID = 7 });
            // Import count before the failing attempt; equal afterwards means an unreadable till
            // sends no import.
            int imports = _api.Server.Received.Count(r => r.StartsWith("Menu/Import"));
            sync = Ui.OpenFromMain(main, "btnPosSync", "JaldeTorPosIntegrationSync");
            Ui.Post(() => Ui.Find<Button>(sync, "btnGetMenu").PerformClick());
            Assert.Contains("JaldeTor Connection Failed.", Ui.AnswerMessageBox("OK"));
            Assert.Equal(imports, _api.Server.Received.Count(r => r.StartsWith("Menu/Import")));
        }

        /// <summary>A copy of the seed's order 1004, made of the till's own products, under another ID.</summary>
        OrderDTO TillOrder(int id)
        {
            // A JSON round trip yields separate objects, so changing the copy's ID or customer
            // leaves the seeded order 1004 unchanged; AddOrder makes the copy another pending
            // order.
            OrderDTO order = JsonConvert.DeserializeObject<OrderDTO>(JsonConvert.SerializeObject(_api.Server.Data.Orders.Single(o => o.ID == 1004)));
            order.ID = id;
            _api.Server.AddOrder(order);
            return order;
        }

        [Fact]
        public void AcceptedOrder_IsWrittenToTheTill_CustomerReusedByEmail()
        {
            AppSettings.Current.JaldeTorSettings = JsonConvert.SerializeObject(new JaldeTorSettingsDTO { DatabaseConnectionString = "name=JaldeTor", MelsaTroMenuID = 7 });
            TillOrder(1201);
            MainScreen main = Ui.LogIn(_api);
            foreach (int id in new[] { 1004, 1201 })
            {
                Ui.WaitFor(() => Ui.Find<ListView>(main, "lvPendingOrders").Items.Cast<ListViewItem>().Any(i => i.Text == id.ToString()), "the order listed");
                Ui.Run(() =>
                {
                    ListView list = Ui.Find<ListView>(main, "lvPendingOrders");
                    // Only the target row is selected before the double-click, so the detail
                    // window opens for that order.
                    foreach (ListViewItem item in list.Items) { item.Selected = item.Text == id.ToString(); }
                    Ui.DoubleClick(list);
                });
                Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance != null, "the order window");
                OrderDetailScreen detail = Ui.Run(() => MainScreen.OrderDetailScreenInstance);
                Ui.Run(() => { Ui.Find<RadioButton>(detail, "Mins20RadioButton").Checked = true; Ui.Find<Button>(detail, "btnAccept").PerformClick(); });
                // Accepted shows as the form enabled again with Reject disabled.
                Ui.WaitFor(() => detail.Enabled && !Ui.Find<Button>(detail, "btnReject").Enabled, "accepted");
                Ui.Run(() => detail.Close());
                // Waiting for the window to close stops the next pass from mistaking the old
                // window for the new one.
                Ui.WaitFor(() => MainScreen.OrderDetailScreenInstance == null, "closed");
            }

            // Both orders carry the same customer email, yet the table holds a single customer
            // with ID 1: the second order reused the first one's row.
            Assert.Equal("1|ada@example.com|Ada Lovelace", Sql("SELECT CustomerID, EmailAddress, C_FName FROM Customer;"));
            // OrderNumber goes from 58 to 59 across the two orders, while work period, payment
            // mode, customer and order type match.
            Assert.Equal("1004|58|42|1|1|1\n1201|59|42|1|1|1", Sql("SELECT WebOrderID, OrderNumber, WorkPeriodNumber, PayMode, CustomerID, OrderType FROM Orders WHERE WebOrderID IS NOT NULL ORDER BY OrderID;"));
            // Item lines: the pizza by its size option, the deal by its meal; the deal's parts
            // numbered across the order; extras by their prefixes.
            Assert.Equal("1|||101|Extra crispy\n2||1||", Sql("SELECT OrderItemID, ProductID, MealID, ProductOptionID, OtherInstruction FROM OrderItemDetails WHERE OrderID = 2 ORDER BY OrderItemID;"));
            Assert.Equal("1|2|1|1|2|11|103\n2|2|1|2|-1|20|", Sql("SELECT OrderMealDealItemID, OrderItemID, MealDealID, MealDealItemID, MealDealSizeID, ProductID, ProductOptionID FROM OrderMealDealItems WHERE OrderID = 2 ORDER BY OrderMealDealItemID;"));
            Assert.Equal("1|1|10|\n2|2|11|1", Sql("SELECT ToppingID, OrderItemID, ProductID, OrderMealDealItemID FROM OrderToppings WHERE OrderID = 2 ORDER BY ToppingID;"));
            Assert.Equal("1|1", Sql("SELECT DressingID, OrderItemID FROM OrderDressing WHERE OrderID = 2;"));
            Assert.Equal("1|1", Sql("SELECT InstructionID, OrderItemID FROM OrderInstruction WHERE OrderID = 2;"));
        }

        [Fact]
        public void OrderWithoutCustomer_IsWrittenAsAGuestOrder()
        {
            // No menu ID is set, as writing orders does not use it.
            AppSettings.Current.JaldeTorSettings = JsonConvert.SerializeObject(new JaldeTorSettingsDTO { DatabaseConnectionString = "name=JaldeTor" });
            OrderDTO order = TillOrder(1202);
            order.Customer = null;
            // The acceptance service is called directly, without the detail window.
            Ui.Run(() => Desktop.Alert.Services.AcceptedOrderService.PassOnAndPrint(order));
            // A NULL prints as an empty column, so "1202|58|" means no customer; 58 again because
            // the database was rebuilt for this test.
            Assert.Equal("1202|58|", Sql("SELECT WebOrderID, OrderNumber, CustomerID FROM Orders WHERE WebOrderID = 1202;"));
            Assert.Equal("", Sql("SELECT CustomerID FROM Customer;"));
            // Writing a guest order must not open the error popup.
            Assert.DoesNotContain(Ui.Run(() => Application.OpenForms.Cast<Form>().Select(f => f.Name).ToList()), n => n == "ErrorPopup");
        }
    }
}
