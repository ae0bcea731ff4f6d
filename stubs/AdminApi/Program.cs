// STAND-IN: starts the admin API stand-in (AdminApiServer) until the process is ended.
// Usage: Zaldaro.Stubs.AdminApi.exe [prefix] [data file]
using System;
using System.IO;
using System.Threading;

namespace Zaldaro.Stubs.AdminApi
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : AdminApiServer.DefaultPrefix;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdminApiData.json");
            var server = new AdminApiServer(dataFile, prefix);
            server.Start();
            Console.WriteLine("Admin API stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
