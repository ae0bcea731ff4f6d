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

        [STAThread]
        static void Main()
        {
            log4net.Config.BasicConfigurator.Configure();
            Directory.CreateDirectory(AppDataFolder);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginScreen());
        }
    }
}
