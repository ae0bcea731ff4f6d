// STAND-IN: the EmbedIO web server library (Unosquare.Labs.EmbedIO 2.x), which no registry serves.
// Only the members WebServerService and the program's controllers call, written from those callers:
// a WebServer over HttpListener whose WebApiModule routes each request to the controller method
// whose verb and route match, building one controller per request. Not EmbedIO.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Unosquare.Labs.EmbedIO.Constants;

namespace Unosquare.Labs.EmbedIO.Constants
{
    /// <summary>
    /// Each request runs on its own task through the registered modules in order until one answers;
    /// none answering gives 404, and an exception gives 500 with its message as the body.
    /// </summary>
    public enum RoutingStrategy { Regex }

    public enum HttpListenerMode { Mono }

    /// <summary>
    /// Only Any, Get and Post exist here; EmbedIO's HttpVerbs also has Put, Delete and the other
    /// HTTP verbs.
    /// </summary>
    public enum HttpVerbs { Any, Get, Post }
}

namespace Unosquare.Labs.EmbedIO
{
    public interface IHttpContext
    {
        HttpListenerRequest Request { get; }
        HttpListenerResponse Response { get; }
    }

    public interface IWebModule
    {
        /// <summary>True when the module answered the request.</summary>
        Task<bool> HandleRequestAsync(IHttpContext context, CancellationToken cancellationToken);
    }

    class HttpContext : IHttpContext
    {
        readonly HttpListenerContext _context;
        public HttpContext(HttpListenerContext context) { _context = context; }
        public HttpListenerRequest Request => _context.Request;
        public HttpListenerResponse Response => _context.Response;
    }

    public class WebServer
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<IWebModule> _modules = new List<IWebModule>();

        /// <summary>
        /// routingStrategy and mode are ignored in this stub, unlike EmbedIO, which uses them to
        /// pick route matching and the listener; only the prefixes are used, each given a trailing
        /// slash.
        /// </summary>
        public WebServer(string[] urlPrefixes, RoutingStrategy routingStrategy, HttpListenerMode mode)
        {
            foreach (string prefix in urlPrefixes) { _listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/"); }
        }

        public void RegisterModule(IWebModule module) => _modules.Add(module);

        public T Module<T>() where T : IWebModule => _modules.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Serves until the token is cancelled; the listener is closed then, and the task ends.
        /// </summary>
        public async Task RunAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            _listener.Start();
            using (cancellationToken.Register(() => _listener.Close()))
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    HttpListenerContext listenerContext;
                    try { listenerContext = await _listener.GetContextAsync().ConfigureAwait(false); }
                    catch (Exception) when (cancellationToken.IsCancellationRequested) { break; }
                    var ignored = Task.Run(() => HandleAsync(new HttpContext(listenerContext), cancellationToken));
                }
            }
        }

        async Task HandleAsync(IHttpContext context, CancellationToken cancellationToken)
        {
            context.Response.KeepAlive = false;
            try
            {
                bool handled = false;
                foreach (IWebModule module in _modules)
                {
                    if (handled = await module.HandleRequestAsync(context, cancellationToken).ConfigureAwait(false)) { break; }
                }
                if (!handled) { context.Response.StatusCode = 404; }
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                byte[] bytes = Encoding.UTF8.GetBytes(ex.Message);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    public static class Extensions
    {
        /// <summary>Answers with the object as JSON.</summary>
        public static Task<bool> JsonResponse(this Modules.WebApiController controller, object data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));
            controller.Response.ContentType = "application/json; charset=utf-8";
            controller.Response.ContentLength64 = bytes.Length;
            controller.Response.OutputStream.Write(bytes, 0, bytes.Length);
            return Task.FromResult(true);
        }

        /// <summary>The request's body read as JSON; the default when there is none.</summary>
        public static T ParseJson<T>(this Modules.WebApiController controller)
        {
            string body = new StreamReader(controller.Request.InputStream, Encoding.UTF8).ReadToEnd();
            return string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
        }
    }
}

namespace Unosquare.Labs.EmbedIO.Modules
{
    [AttributeUsage(AttributeTargets.Method)]
    public class WebApiHandlerAttribute : Attribute
    {
        public WebApiHandlerAttribute(HttpVerbs verb, string route) { Verb = verb; Route = route; }
        public HttpVerbs Verb { get; }
        public string Route { get; }
    }

    public abstract class WebApiController
    {
        protected WebApiController(IHttpContext context) { HttpContext = context; }
        public IHttpContext HttpContext { get; }
        public HttpListenerRequest Request => HttpContext.Request;
        public HttpListenerResponse Response => HttpContext.Response;
    }

    public class WebApiModule : IWebModule
    {
        class Route
        {
            public HttpVerbs Verb;
            public Regex Pattern;
            public bool HasParameters;
            public MethodInfo Method;
            public Func<IHttpContext, WebApiController> Factory;
        }

        readonly List<Route> _routes = new List<Route>();

        /// <summary>Routes each handler of the controller; "{name}" in a route is a parameter of the method.</summary>
        public void RegisterController<T>(Func<IHttpContext, T> factory) where T : WebApiController
        {
            foreach (MethodInfo method in typeof(T).GetMethods())
            {
                foreach (WebApiHandlerAttribute handler in method.GetCustomAttributes<WebApiHandlerAttribute>())
                {
                    string pattern = Regex.Replace(Regex.Escape(handler.Route), @"\\\{(\w+)}", "(?<$1>[^/]+)");
                    _routes.Add(new Route
                    {
                        Verb = handler.Verb,
                        Pattern = new Regex("^" + pattern + "/?$", RegexOptions.IgnoreCase),
                        HasParameters = handler.Route.Contains("{"),
                        Method = method,
                        Factory = context => factory(context)
                    });
                }
            }
        }

        public async Task<bool> HandleRequestAsync(IHttpContext context, CancellationToken cancellationToken)
        {
            // Fixed routes come before routes with parameters.
            foreach (Route route in _routes.OrderBy(r => r.HasParameters))
            {
                Match match = route.Pattern.Match(context.Request.Url.AbsolutePath);
                if (!match.Success || (route.Verb != HttpVerbs.Any && !string.Equals(route.Verb.ToString(), context.Request.HttpMethod, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                object[] arguments = route.Method.GetParameters()
                    .Select(p => Convert.ChangeType(Uri.UnescapeDataString(match.Groups[p.Name].Value), p.ParameterType))
                    .ToArray();
                return await ((Task<bool>)route.Method.Invoke(route.Factory(context), arguments)).ConfigureAwait(false);
            }
            return false;
        }
    }
}
