using log4net;
using System;
using System.IO;
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.Screens;

namespace Zaldaro.Desktop.Alert
{
    public static class Program
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Where the settings, the edited templates and the POS snapshots are kept.
        /// </summary>
        public static string AppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zaldaro", "DesktopAlert");

#if DEBUG
        public static bool IsDebug = true;
#else
        public static bool IsDebug = false;
#endif

        /// <summary>
        /// Under Mono the first web request swaps the configuration system for one that misreads
        /// the entityFramework section (or, in a test runner's domain, reads no file at all).
        /// Entity Framework and the ADO.NET provider list read the config once, so they read it
        /// here, first.
        /// </summary>
        public static void ReadDataConfiguration()
        {
            System.Data.Entity.DbConfiguration.DependencyResolver.GetService(typeof(System.Data.Entity.Infrastructure.IDbConnectionFactory), null);
            System.Data.Common.DbProviderFactories.GetFactoryClasses();
        }

        [STAThread]
        static void Main()
        {
            log4net.Config.BasicConfigurator.Configure();
            ReadDataConfiguration();
            Directory.CreateDirectory(AppDataFolder);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginScreen());
        }
    }
}
