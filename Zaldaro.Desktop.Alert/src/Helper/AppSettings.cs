/*
 * Keeps one shared copy of the user's settings. Current reads settings.json from
 * Program.AppDataFolder on first use, and Save writes the object back as indented JSON. With no
 * file, Current gives an object holding the initialiser defaults, such as 42 characters a line,
 * code page 437 and one copy. Reload drops the cached copy, so the next Current reads the file
 * again and loses any edits made before a Save. Save writes the object it is called on, which need
 * not be Current.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Enums;

namespace Zaldaro.Desktop.Alert.Helper
{
    /// <summary>
    /// The user's settings, kept as JSON in Program.AppDataFolder so they last across restarts.
    /// </summary>
    public class AppSettings
    {
        public const string FileName = "settings.json";

        static AppSettings _current;

        /// <summary>
        /// Read from the file on first use; the defaults when there is none.
        /// </summary>
        public static AppSettings Current
        {
            get
            {
                if (_current == null)
                {
                    string fileName = Path.Combine(Program.AppDataFolder, FileName);
                    // Json.NET sets only the properties present in the file, so any property the
                    // file lacks keeps its initialiser's value.
                    _current = File.Exists(fileName) ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(fileName)) : new AppSettings();
                }
                return _current;
            }
        }

        /// <summary>
        /// Forgets the settings read, so the next Current reads the file again.
        /// </summary>
        public static void Reload()
        {
            _current = null;
        }

        public string Printer { get; set; }
        public bool PosPrinter { get; set; }
        public bool UseCustomPrinterSize { get; set; }
        public float PrinterWidth { get; set; }
        public float PrinterLeftMargin { get; set; }
        public int CharsPerLine { get; set; } = 42;
        /// <summary>
        /// A code page number that matches a CharacterCode.CodePage; 437 is the first entry in
        /// CharacterCodeTable.
        /// </summary>
        public int Encoding { get; set; } = 437;
        public bool AutoPrint { get; set; }
        public int PrintCopies { get; set; } = 1;
        public PrintTemplateSource PrintTemplateSource { get; set; } = PrintTemplateSource.LocalFile;
        public bool AlertMute { get; set; }
        public bool HideAlertPopup { get; set; }
        public bool AutoOrderAccept { get; set; }
        public int? AutoAcceptDeliveryTime { get; set; }
        public int? AutoAcceptPickupTime { get; set; }
        public int? AutoAcceptEatInTime { get; set; }
        public int? AutoAcceptTableOrderTime { get; set; }
        public string OrderRejectReasons { get; set; } = string.Empty;
        public int? PosIntegrationType { get; set; }
        public string JaldeTorSettings { get; set; }
        public string SambaPosSettings { get; set; }
        public List<MenuImportSkipField> PosIntegrationMenuSkipFields { get; set; } = new List<MenuImportSkipField>();
        public bool UsePhoneTrunkPrefix { get; set; }
        public bool EnableApiServer { get; set; }
        public string ApiServerUrl { get; set; } = "http://127.0.0.1:9696/";

        public void Save()
        {
            // Replaces the whole file. The folder must already exist, and Main creates it with
            // Directory.CreateDirectory before any screen opens.
            File.WriteAllText(Path.Combine(Program.AppDataFolder, FileName), JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
