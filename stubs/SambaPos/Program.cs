// STAND-IN: starts the SambaPOS stand-in (SambaPosServer) until the process is ended.
// Usage: Zaldaro.Stubs.SambaPos.exe [prefix] [data file]
using System;
using System.IO;
using System.Threading;

namespace Zaldaro.Stubs.SambaPos
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : SambaPosServer.DefaultPrefix;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SambaPosData.json");
            var server = new SambaPosServer(dataFile, prefix);
            server.Start();
            Console.WriteLine("SambaPOS stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
