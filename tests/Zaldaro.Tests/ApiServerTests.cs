using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Screens;

namespace Zaldaro.Tests
{
    /// <summary>
    /// The local API server as MainScreen starts it, asked with plain HTTP requests.
    /// </summary>
    public class ApiServerTests : IDisposable
    {
        const string Url = "http://127.0.0.1:9797/";
        readonly AdminApiFixture _api = new AdminApiFixture();
        readonly MainScreen _main;

        public ApiServerTests()
        {
            Ui.FreshSettings();
            // The flag and URL are set before LogIn opens MainScreen, the window that starts the
            // server.
            AppSettings.Current.EnableApiServer = true;
            AppSettings.Current.ApiServerUrl = Url;
            _main = Ui.LogIn(_api);
        }

        public void Dispose() { Ui.CloseAll(); _api.Dispose(); }

        /// <summary>The status and body of a request; status 0 when nothing answers.</summary>
        static (int Status, JToken Body) Http(string method, string url, string body = null)
        {
            // There are up to 21 tries, 100 ms apart, which is about 2 s in all, while the
            // connection itself fails. An answer with an HTTP error status returns at once and is
            // not retried.
            for (int attempt = 0; ; attempt++)
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.KeepAlive = false;
                request.Timeout = 10000;
                try
                {
                    if (method == "POST")
                    {
                        // A POST with no body sends an empty one.
                        byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                        request.ContentType = "application/json";
                        using (var stream = request.GetRequestStream()) { stream.Write(bytes, 0, bytes.Length); }
                    }
                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        return ((int)response.StatusCode, JToken.Parse(new StreamReader(response.GetResponseStream()).ReadToEnd()));
                    }
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse response)
                {
                    return ((int)response.StatusCode, JToken.Parse(new StreamReader(response.GetResponseStream()).ReadToEnd()));
                }
                catch (WebException) when (attempt < 20)
                {
                    // The server starts on its own thread.
                    Thread.Sleep(100);
                }
                catch (WebException)
                {
                    // After the last try, status 0 means nothing listens at that URL.
                    // Settings_TurnTheServerOffAndOnAnotherPort uses this to tell that the server
                    // is off.
                    return (0, null);
                }
            }
        }

        [Fact]
        public void OrderRoutes_ForwardToTheService()
        {
            Assert.True((bool)Http("GET", Url + "api/settings").Body["ShowDashboardShortcut"]);

            var active = Http("GET", Url + "api/orders?status=Active&pageSize=20");
            Assert.Equal(200, active.Status);
            // The active orders come back in descending ID order.
            Assert.Equal(new[] { 1004, 1003, 1002, 1001 }, active.Body["Data"].Select(o => (int)o["ID"]));
            Assert.Equal(4, (int)Http("GET", Url + "api/orders/status-count").Body["Data"]["Active"]);
            Assert.Equal("Ada Lovelace", (string)Http("GET", Url + "api/orders/1001").Body["Data"]["Customer"]["FullName"]);

            Assert.Equal(200, Http("POST", Url + "api/orders/990/ready-for-pickup").Status);
            // Marking 990 ready for pickup leaves it in the Processing list and changes only its
            // OrderState.
            Assert.Equal((int)OrderState.ReadyForPickup, (int)Http("GET", Url + "api/orders?status=Processing").Body["Data"].Single(o => (int)o["ID"] == 990)["OrderState"]);
            Assert.Equal(200, Http("POST", Url + "api/orders/990/state/Delivered").Status);
            // Setting the state to Delivered moves 990 into the Completed list.
            Assert.Contains(Http("GET", Url + "api/orders?status=Completed").Body["Data"], o => (int)o["ID"] == 990);

            Assert.Contains("<html>", (string)Http("GET", Url + "api/orders/1001/print-output?isHtml=true").Body["Data"]);
            var unknown = Http("GET", Url + "api/orders/4242");
            // An unknown order gives 400 with the service's message, not 404.
            Assert.Equal(400, unknown.Status);
            Assert.Equal("Not found.", (string)unknown.Body["Message"]);
        }

        [Fact]
        public void Loyalty_CustomerAndCheckout_UnknownCodeAnswersTheServiceError()
        {
            Assert.Equal(50, (decimal)Http("GET", Url + "api/loyalty/customers/LOY1001").Body["Data"]["Customer"]["Points"]);
            var checkout = Http("POST", Url + "api/loyalty/customers/LOY1001/checkout?externalID=T-9&usePoints=true&points=5", "{\"ExternalID\":\"T-9\",\"Total\":30}");
            Assert.Equal(200, checkout.Status);
            Assert.Equal(5, (decimal)checkout.Body["Data"]["UsedPoints"]);
            // 50 points less the 5 used is 45, so the 48 stored means the checkout also added 3
            // points for the total of 30.
            Assert.Equal(48, _api.Server.Data.LoyaltyCustomers.Single().Points);
            var unknown = Http("GET", Url + "api/loyalty/customers/NOPE");
            Assert.Equal(400, unknown.Status);
            Assert.Equal("Customer not found.", (string)unknown.Body["Message"]);
        }

        [Fact]
        public void Settings_TurnTheServerOffAndOnAnotherPort()
        {
            Assert.Equal(200, Http("GET", Url + "api/settings").Status);
            var settings = Ui.OpenFromMain(_main, "btnSettings", "SettingsScreen");
            Ui.Run(() => { Ui.Find<CheckBox>(settings, "cbxEnableApiServer").Checked = false; Ui.Find<Button>(settings, "btnOk").PerformClick(); });
            Ui.WaitFor(() => MainScreen.SettingsScreenInstance == null, "the settings closed");
            // Once OK closes the settings with the box unticked, the port stops answering, which
            // Http shows as status 0.
            Assert.Equal(0, Http("GET", Url + "api/settings").Status);

            settings = Ui.OpenFromMain(_main, "btnSettings", "SettingsScreen");
            Ui.Run(() =>
            {
                Ui.Find<CheckBox>(settings, "cbxEnableApiServer").Checked = true;
                Ui.Find<TextBox>(settings, "txtApiServerUrl").Text = "http://127.0.0.1:9798/";
                Ui.Find<Button>(settings, "btnOk").PerformClick();
            });
            Assert.Equal(200, Http("GET", "http://127.0.0.1:9798/api/settings").Status);
            // After the change, only the new port answers and the old one no longer listens.
            Assert.Equal(0, Http("GET", Url + "api/settings").Status);
        }
    }
}
