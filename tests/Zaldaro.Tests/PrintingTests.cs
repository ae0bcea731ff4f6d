/*
 * Calls the program's printing services on seeded orders and reservations and checks what reached
 * each printer. For the receipt printer, raw bytes land in a file named after the printer under
 * the folder given by ZALDARO_RAW_PRINTER_DIR. For the standard printer, the last PDF handed to
 * PdfiumViewer is turned back into text with pdftotext. One admin API fixture serves the whole
 * class, and each test starts on the receipt printer with 42 characters per line, code page 857
 * and two copies. Receipt, Plain and Cuts decode the bytes, strip mode switches and count cuts so
 * the tests assert on plain text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Services;

namespace Zaldaro.Tests
{
    /// <summary>
    /// Printing as the program calls it: raw receipts through the spooler stand-in, the standard
    /// printer through PDF to the CUPS queue PDF.
    /// </summary>
    public class PrintingTests : IClassFixture<AdminApiFixture>
    {
        public const string ReceiptPrinter = "Receipt";
        static readonly string RawDir = Path.Combine(Path.GetTempPath(), "zaldaro-raw-printers");
        readonly AdminApiFixture _api;

        public PrintingTests(AdminApiFixture api)
        {
            _api = api;
            Ui.FreshSettings();
            // The fixture's login goes straight into SessionService, so services and the main
            // screen can call the API without the login screen.
            SessionService.SessionToken = api.Token;
            SessionService.Company = api.Login.Company;
            SessionService.Restaurant = api.Login.Restaurant;
            // Runs per test, so a receipt left by an earlier test never mixes into this one.
            UseReceiptPrinter();
            AppSettings.Current.Encoding = 857;
            AppSettings.Current.PrintCopies = 2;
        }

        /// <summary>The receipt printer, emptied; for the standard printer the custom width Mono needs.</summary>
        public static void UseReceiptPrinter()
        {
            // The same folder is read back by ReceiptPrinted and Receipt.
            Environment.SetEnvironmentVariable("ZALDARO_RAW_PRINTER_DIR", RawDir);
            File.Delete(Path.Combine(RawDir, ReceiptPrinter));
            AppSettings.Current.Printer = ReceiptPrinter;
            AppSettings.Current.CharsPerLine = 42;
            AppSettings.Current.UseCustomPrinterSize = true;
            // Custom size with width 300 applies when the standard printer is used; tests that
            // switch to "PDF" keep it.
            AppSettings.Current.PrinterWidth = 300;
        }

        public static bool ReceiptPrinted => File.Exists(Path.Combine(RawDir, ReceiptPrinter));

        OrderDTO Order(int id) => _api.Server.Data.Orders.Single(o => o.ID == id);

        /// <summary>What reached the receipt printer, in its code page.</summary>
        public static string Receipt(int codePage = 857) => Encoding.GetEncoding(codePage).GetString(File.ReadAllBytes(Path.Combine(RawDir, ReceiptPrinter)));

        /// <summary>The receipt's text without the print-mode switches around each line.</summary>
        public static string Plain(string receipt) => System.Text.RegularExpressions.Regex.Replace(receipt, "\u001B![\\s\\S]", "");

        /// <summary>
        /// Splitting on the sequence and subtracting one counts its occurrences: two copies each
        /// ending in it split into three pieces, giving 2.
        /// </summary>
        public static int Cuts(string receipt) => receipt.Split(new[] { "\u001Bd\u0004\u001DV\u0001" }, StringSplitOptions.None).Length - 1;

        /// <summary>The text of the PDF the PDF stand-in was last handed.</summary>
        public static string LastPdfText()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, PdfiumViewer.PdfDocument.LastLoaded);
            // "-" sends the extracted text to standard output, and -layout keeps columns aligned
            // so amounts stay on their lines.
            var process = Process.Start(new ProcessStartInfo("pdftotext", $"-layout {file} -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return text;
        }

        [Fact]
        public void Order_OnPosPrinter_TwoCutSlipsWithEveryPart()
        {
            new LinePrintService(Order(1001)).Print();
            string receipt = Receipt();
            // The opening sequence appears once at the very start, before the copies.
            Assert.StartsWith("\u001B@\u001Bt\u000D", receipt);
            Assert.Equal(2, Cuts(receipt));
            foreach (string part in new[] { "#1001", "Order method: Delivery", "Ada Lovelace", "12 Quay Street Flat 3", "BS1 4DJ", "*** Ring the bell twice",
                "Payment method: Stripe", "2x Cheeseburger", "22.00", "   * Bacon / Extra cheese", "Note: No onions", "1x Margherita (Large)", "£34.50", "*** Please hurry" })
            {
                Assert.Contains(part, receipt);
            }
            // A full rule is CharsPerLine dashes, 42 here.
            Assert.Contains(new string('-', 42), receipt);

            File.Delete(Path.Combine(RawDir, ReceiptPrinter));
            new LinePrintService(Order(1003)).Print();
            // A table order prints its table and leaves out the delivery address.
            Assert.Contains("Table: Table 4", Receipt());
            Assert.DoesNotContain("Quay Street", Receipt());

            // No copies: the document is still started and ended, empty.
            File.Delete(Path.Combine(RawDir, ReceiptPrinter));
            AppSettings.Current.PrintCopies = 0;
            new LinePrintService(Order(1001)).Print();
            // With zero copies only the opening sequence is written.
            Assert.Equal("\u001B@\u001Bt\u000D", Receipt());
        }

        [Fact]
        public void LineLayout_LongNamesWrapPastWidthLessEight_ReportAmountsTakeTen()
        {
            AppSettings.Current.CharsPerLine = 32;
            AppSettings.Current.PrintCopies = 1;
            OrderDTO order = Order(1003);
            order.Items[0].Name = "Extra large sparkling elderflower";
            new LinePrintService(order).Print();
            string receipt = Receipt();
            // With 32 characters the name column is 32 − 8 = 24: "2x Extra large sparkling" fills
            // it, four spaces right-align "4.00" in the last eight, and the rest wraps to "
            // elderflower".
            Assert.Contains("\n2x Extra large sparkling    4.00\n elderflower\n", Plain(receipt));

            File.Delete(Path.Combine(RawDir, ReceiptPrinter));
            new LinePrintService(new List<OrderListByPaymentMethodDTO> { new OrderListByPaymentMethodDTO { PaymentMethod = "Cash", OrderMethod = OrderMethod.Pickup, Count = 3, Total = 123456.5m } }).Print();
            // Report lines give the amount ten characters: "3x Cash" padded to 22 visible
            // characters (23 with the \n) plus " 123456.50" makes 32.
            Assert.Contains("\n3x Cash".PadRight(23) + " 123456.50\nPickup\n", Plain(Receipt()));
        }

        [Fact]
        public void Reservation_OnPosPrinter()
        {
            new LinePrintService(_api.Server.Data.Reservations.Single(r => r.ID == 501)).Print();
            string receipt = Receipt();
            Assert.Equal(2, Cuts(receipt));
            foreach (string part in new[] { "Ada Lovelace", "Mobile: 07700 900101", "Reservation date: 20/12/2026 19:00", "Number of people: 4 people", "Note: Window table please" })
            {
                Assert.Contains(part, receipt);
            }
        }

        [Fact]
        public void StandardPrinter_LocalAndServerTemplates_ReachTheQueue()
        {
            AppSettings.Current.Printer = "PDF";
            // Counted before printing so the three prints below can be measured as an increase in
            // files under $HOME/PDF.
            string pdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            int printed = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Length : 0;

            new PrintService().PrintOrder(Order(1001), PrintTemplateSource.LocalFile);
            string text = LastPdfText();
            foreach (string part in new[] { "#1001", "Ada Lovelace", "12 Quay Street", "2x Cheeseburger", "22.00", "Bacon", "34.50", "Please hurry" })
            {
                Assert.Contains(part, text);
            }

            // A template of the user's own in AppDataFolder wins over the embedded one.
            File.WriteAllText(Path.Combine(Program.AppDataFolder, PrintService.PrintReservationFileName), "<html><body><p>Own template {{Reservation.ID}}</p></body></html>");
            new PrintService().PrintReservation(_api.Server.Data.Reservations.Single(r => r.ID == 501), PrintTemplateSource.LocalFile);
            Assert.Contains("Own template 501", LastPdfText());

            // The server-template path finishes later, so the test waits until LastLoaded is no
            // longer the previous array.
            byte[] before = PdfiumViewer.PdfDocument.LastLoaded;
            new PrintService().PrintOrder(Order(1003), PrintTemplateSource.Server);
            Ui.WaitFor(() => PdfiumViewer.PdfDocument.LastLoaded != before, "the server's output printed");
            Assert.Contains("Order #1003 (TableOrder)", LastPdfText());

            // Polls up to 100 × 200 ms, 20 seconds, for the three PDFs queued in this test.
            for (int i = 0; i < 100 && (Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Length : 0) < printed + 3; i++) { Thread.Sleep(200); }
            Assert.Equal(printed + 3, Directory.GetFiles(pdfDir).Length);
        }

        [Fact]
        public void DailyReport_FromMainScreen_PrintsTheServiceSums()
        {
            AppSettings.Current.PosPrinter = true;
            AppSettings.Current.PrintCopies = 1;
            // Built directly, without the login screen, since the constructor already filled
            // SessionService.
            var main = Ui.Run(() => { var screen = new Zaldaro.Desktop.Alert.Screens.MainScreen(); screen.Show(); return screen; });
            try
            {
                var toolStrip = Ui.Find<System.Windows.Forms.ToolStrip>(main, "toolStrip");
                Ui.Run(() => toolStrip.Items["btnDailyReport"].PerformClick());
                Ui.WaitFor(() => File.Exists(Path.Combine(RawDir, ReceiptPrinter)), "the report on the receipt printer");
                string receipt = Plain(Receipt());
                Assert.Contains("Daily report", receipt);
                // Label padded to 32 plus a ten-character amount gives 42, the constructor's
                // width.
                Assert.Contains("1x Cash on delivery".PadRight(32) + "     24.50", receipt);
                Assert.Contains("1x Credit card".PadRight(32) + "     19.50", receipt);

                AppSettings.Current.PosPrinter = false;
                AppSettings.Current.Printer = "PDF";
                byte[] before = PdfiumViewer.PdfDocument.LastLoaded;
                Ui.Run(() => toolStrip.Items["btnDailyReport"].PerformClick());
                // LastLoaded can still be null if no PDF was loaded before, so both conditions are
                // checked.
                Ui.WaitFor(() => PdfiumViewer.PdfDocument.LastLoaded != null && PdfiumViewer.PdfDocument.LastLoaded != before, "the report on the standard printer");
                string text = LastPdfText();
                Assert.Contains("Cash on delivery", text);
                // 44.00 is the sum of the two lines above, 24.50 + 19.50.
                Assert.Contains("44.00", text);
            }
            finally
            {
                // Closes the main screen even when an assertion fails, so later tests start
                // without it.
                Ui.CloseAll();
            }
        }
    }
}
