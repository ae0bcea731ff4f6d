using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Zaldaro.Desktop.Alert.Helper
{
    public enum PrintingStyle
    {
        Normal = 0
    }

    /// <summary>
    /// Builds one ESC/POS document in the printer's code page and sends it raw to the printer
    /// through the Windows spooler when the document ends.
    /// </summary>
    public class LinePrinter
    {
        private readonly string _printerName;
        private readonly int _charsPerLine;
        private readonly CharacterCode _characterCode;
        private readonly Encoding _encoding;
        private MemoryStream _document;

        public LinePrinter(string printerName, int charsPerLine, CharacterCode characterCode)
        {
            _printerName = printerName;
            _charsPerLine = charsPerLine;
            _characterCode = characterCode;
            // Without a known code page the text goes out as the printer's first table, PC437.
            _encoding = Encoding.GetEncoding(characterCode != null ? characterCode.CodePage : 437);
        }

        /// <summary>Initialises the printer and selects the code table.</summary>
        public void StartDocument()
        {
            _document = new MemoryStream();
            WriteBytes(0x1B, (byte)'@');
            if (_characterCode != null)
            {
                WriteBytes(0x1B, (byte)'t', _characterCode.EscPosTable);
            }
        }

        public void Write(string text)
        {
            byte[] bytes = _encoding.GetBytes(text);
            _document.Write(bytes, 0, bytes.Length);
        }

        public void WriteLine(string text, PrintingStyle printingStyle)
        {
            // ESC ! n: the print mode for this line, back to normal after it.
            WriteBytes(0x1B, (byte)'!', (byte)printingStyle);
            Write(text);
            WriteBytes(0x1B, (byte)'!', 0, (byte)'\n');
        }

        public void PrintFullLine(char c)
        {
            WriteLine(new string(c, _charsPerLine), PrintingStyle.Normal);
        }

        /// <summary>Feeds the paper past the cutter and cuts it.</summary>
        public void Cut()
        {
            WriteBytes(0x1B, (byte)'d', 4, 0x1D, (byte)'V', 1);
        }

        /// <summary>Sends the document; throws when the printer does not take it.</summary>
        public void EndDocument()
        {
            if (!SendBytesToPrinter(_printerName, _document.ToArray()))
            {
                throw new IOException($"The printer \"{_printerName}\" did not take the document.");
            }
        }

        private void WriteBytes(params byte[] bytes)
        {
            _document.Write(bytes, 0, bytes.Length);
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DocInfo
        {
            public string DocName;
            public string OutputFile;
            public string DataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool OpenPrinter(string printerName, out IntPtr printer, IntPtr defaults);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr printer);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int StartDocPrinter(IntPtr printer, int level, [In] DocInfo docInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr printer, byte[] bytes, int count, out int written);

        /// <summary>
        /// Sends the bytes to the printer as one RAW spooler document; false when the printer
        /// cannot be opened or takes fewer bytes than sent.
        /// </summary>
        public static bool SendBytesToPrinter(string printerName, byte[] bytes)
        {
            if (!OpenPrinter(printerName, out IntPtr printer, IntPtr.Zero))
            {
                return false;
            }
            int written = 0;
            try
            {
                if (StartDocPrinter(printer, 1, new DocInfo { DocName = "Zaldaro Desktop Alert", DataType = "RAW" }) != 0)
                {
                    StartPagePrinter(printer);
                    WritePrinter(printer, bytes, bytes.Length, out written);
                    EndPagePrinter(printer);
                    EndDocPrinter(printer);
                }
            }
            finally
            {
                ClosePrinter(printer);
            }
            return written == bytes.Length;
        }
    }
}
