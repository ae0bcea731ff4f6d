using System;
using System.IO;
using System.Threading;
using Xunit;
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Stubs.AdminApi;

// The stand-ins listen on fixed ports, so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zaldaro.Tests
{
    /// <summary>
    /// Starts the admin API stand-in at the address the tests' App.config gives AdminClient, fresh
    /// from its seed file for each test class, and logs in once.
    /// </summary>
    public class AdminApiFixture : IDisposable
    {
        public AdminApiServer Server { get; }
        public AdminClient Client { get; } = new AdminClient(new Desktop.Alert.RestClient());
        public LoginResponse Login { get; }

        /// <summary>The config read as the program reads it at its start.</summary>
        static AdminApiFixture()
        {
            Desktop.Alert.Program.ReadDataConfiguration();
        }

        public AdminApiFixture()
        {
            Server = new AdminApiServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdminApiData.json"), "http://127.0.0.1:5081/admin_v1/");
            Server.Start();
            Login = Call<LoginResponse>(cb => Client.Login(Server.Data.User.Email, Server.Data.User.Password, ApiClient.Windows, 1, cb));
        }

        public string Token => Login.SessionToken;

        /// <summary>Waits for AdminClient's callback and returns what it received.</summary>
        public static T Call<T>(Action<Action<RestResponse<T>>> call)
        {
            var done = new ManualResetEvent(false);
            RestResponse<T> response = null;
            call(r => { response = r; done.Set(); });
            Assert.True(done.WaitOne(15000), "no answer");
            Assert.Equal(RestResponseStatus.Completed, response.ResponseStatus);
            return response.Data;
        }

        public void Dispose() => Server.Dispose();
    }

}
