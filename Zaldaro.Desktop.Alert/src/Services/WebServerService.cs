/*
 * Hosts an embedded HTTP server whose requests go to three Web API controllers, and runs it on its
 * own thread. The constructor builds and configures the server, Start launches the thread that
 * runs it, and Stop cancels the shared token source and aborts that thread.
 */
using Zaldaro.Desktop.Alert.WebApiControllers;
using Unosquare.Labs.EmbedIO;
using Unosquare.Labs.EmbedIO.Constants;
using Unosquare.Labs.EmbedIO.Modules;
using System.Threading;
using System.Threading.Tasks;

namespace Zaldaro.Desktop.Alert.Services
{
    public class WebServerService
    {
        #region Methods

        public WebServerService(string url)
        {
            // The server listens only on the one given URL and matches routes by regular
            // expression.
            _webServer = new WebServer(new[] { url }, RoutingStrategy.Regex, HttpListenerMode.Mono);
            _webServer.RegisterModule(new WebApiModule());

            // Each controller is registered as a factory that receives the request context.
            _webServer.Module<WebApiModule>().RegisterController(context => new CoreWebApiController(context));
            _webServer.Module<WebApiModule>().RegisterController(context => new SettingsWebApiController(context));
            _webServer.Module<WebApiModule>().RegisterController(context => new LoyaltyWebApiController(context));
        }

        public void Start()
        {
            _webServerCancellationTokenSource = new CancellationTokenSource();
            _webServerThread = new Thread(() => 
			{
                _webServerTask = _webServer.RunAsync(_webServerCancellationTokenSource.Token);
                // If RunAsync has already faulted, the thread ends at once; otherwise it blocks on
                // the task, staying alive while the server runs.
                if (!_webServerTask.IsFaulted)
                {
                    _webServerTask.Wait();
                }
            });
            _webServerThread.Start();
        }

        public void Stop()
        {
            // Stop must follow Start, which creates the token source before it starts the thread.
            _webServerCancellationTokenSource.Cancel();
            
             if (_webServerThread != null)
             {
                 _webServerThread.Abort();
             }
        }

        #endregion

        #region Fields

        private WebServer _webServer;
        private Task _webServerTask;
        private Thread _webServerThread;
        private CancellationTokenSource _webServerCancellationTokenSource;

        #endregion
    }
}
