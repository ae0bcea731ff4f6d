/*
 * Renders orders, reservations and an end-of-day report as HTML and prints it. For local
 * templates, it reads the file from the app data folder, or the embedded resource when that file
 * is absent. It compiles the template with Handlebars using the "lang" and "price" helpers and
 * fills it from an anonymous object. For server printing, it asks AdminClient for finished HTML
 * using the session token, and GetPrintCompleted either prints that HTML or shows an error box.
 * Every path ends in PrintHtml, which turns the HTML into a PDF on a tall page with iTextSharp and
 * prints it through PdfiumViewer.
 */
using HandlebarsDotNet;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using PdfiumViewer;
using Zaldaro.Api;
using Zaldaro.Api.Admin;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Zaldaro.Desktop.Alert.Services
{
    public class PrintService
    {
        /// <summary>
        /// File names looked up under Program.AppDataFolder; a file found there is used in place of
        /// the embedded template.
        /// </summary>
        public static string PrintOrderFileName = "PrintOrder.html";
        public static string PrintReservationFileName = "PrintReservation.html";
        public static string PrintEndOfDayReportFileName = "PrintEndOfDayReport.html";

        AdminClient _adminClient;

        public PrintService()
        {
            _adminClient = new AdminClient(new RestClient());
        }

        public void PrintOrder(OrderDTO order, PrintTemplateSource printTemplateSource)
        {
            // Any PrintTemplateSource value other than these two cases prints nothing.
            switch (printTemplateSource)
            {
                case PrintTemplateSource.LocalFile:
                    PrintFromLocalFile(order);
                    break;
                case PrintTemplateSource.Server:
                    PrintFromServer(order);
                    break;
            }
        }

        public void PrintReservation(ReservationDTO reservation, PrintTemplateSource printType)
        {
            switch (printType)
            {
                case PrintTemplateSource.LocalFile:
                    PrintFromLocalFile(reservation);
                    break;
                case PrintTemplateSource.Server:
                    PrintFromServer(reservation);
                    break;
            }
        }

        public void PrintFromLocalFile(OrderDTO order)
        {
            string fileName = Path.Combine(Program.AppDataFolder, PrintOrderFileName);
            string orderPrintContent = string.Empty;

            if (File.Exists(fileName))
            {
                orderPrintContent = File.ReadAllText(fileName);
            }
            else
            {
                // A manifest resource name is the default namespace plus the folder path plus the
                // file name, so the template has to be embedded under Resources.
                orderPrintContent = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.PrintOrder.html")).ReadToEnd();
            }

            // Helpers are registered on the static Handlebars environment and registered again on
            // every call with the same code. "lang" reads its argument as a LangKey name and, when
            // parsing fails, uses default(LangKey). "price" parses its argument with
            // Decimal.Parse, which throws on text that is not a number.
            Handlebars.RegisterHelper("lang", (writer, context, parameters) =>
            {
                LangKey langKey;
                Enum.TryParse(parameters[0].ToString(), out langKey);
                writer.WriteSafeString(Lang.Get(langKey));
            });


            Handlebars.RegisterHelper("price", (writer, context, parameters) =>
            {
                string formattedPrice = CurrencyHelper.GetFormatted(Decimal.Parse(parameters[0].ToString()), false);
                writer.WriteSafeString(formattedPrice);
            });

            var template = Handlebars.Compile(orderPrintContent);

            // Templates reach the data through the root name, such as Order.ID here or
            // Reservation.ID below.
            var data = new { Order = order };

            var result = template(data);

            PrintHtml(result);
        }


        public void PrintFromLocalFile(ReservationDTO reservation)
        {
            string fileName = Path.Combine(Program.AppDataFolder, PrintReservationFileName);
            string reservationPrintContent = string.Empty;

            if (File.Exists(fileName))
            {
                reservationPrintContent = File.ReadAllText(fileName);
            }
            else
            {
                reservationPrintContent = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.PrintReservation.html")).ReadToEnd();
            }

            Handlebars.RegisterHelper("lang", (writer, context, parameters) =>
            {
                LangKey langKey;
                Enum.TryParse(parameters[0].ToString(), out langKey);
                writer.WriteSafeString(Lang.Get(langKey));
            });


            Handlebars.RegisterHelper("price", (writer, context, parameters) =>
            {
                string formattedPrice = CurrencyHelper.GetFormatted(Decimal.Parse(parameters[0].ToString()), false);
                writer.WriteSafeString(formattedPrice);
            });

            var template = Handlebars.Compile(reservationPrintContent);

            var data = new { Reservation = reservation };

            var result = template(data);

            PrintHtml(result);
        }

        public void PrintFromServer(OrderDTO order)
        {
            // No value is returned; the HTML, or an error, arrives through the GetPrintCompleted
            // callback.
            _adminClient.GetOrderPrint(SessionService.SessionToken, order.ID, GetPrintCompleted);
        }

        public void PrintFromServer(ReservationDTO reservation)
        {
            _adminClient.GetReservationPrint(SessionService.SessionToken, reservation.ID, GetPrintCompleted);
        }


        public void Print(List<OrderListByPaymentMethodDTO> ordersByPaymentMethod)
        {
            string fileName = Path.Combine(Program.AppDataFolder, PrintEndOfDayReportFileName);
            string endOfDayReportPrintContent = string.Empty;

            if (File.Exists(fileName))
            {
                endOfDayReportPrintContent = File.ReadAllText(fileName);
            }
            else
            {
                endOfDayReportPrintContent = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream($"Zaldaro.Desktop.Alert.Resources.{PrintEndOfDayReportFileName}")).ReadToEnd();
            }

            Handlebars.RegisterHelper("lang", (writer, context, parameters) =>
            {
                LangKey langKey;
                Enum.TryParse(parameters[0].ToString(), out langKey);
                writer.WriteSafeString(Lang.Get(langKey));
            });


            Handlebars.RegisterHelper("price", (writer, context, parameters) =>
            {
                string formattedPrice = CurrencyHelper.GetFormatted(Decimal.Parse(parameters[0].ToString()), false);
                writer.WriteSafeString(formattedPrice);
            });

            var template = Handlebars.Compile(endOfDayReportPrintContent);

            // The report totals are computed here rather than in the template. For example, rows
            // with (Count 3, Total 45.00) and (Count 2, Total 20.00) give a TotalCount of 5 and a
            // TotalAmount of 65.00 formatted by CurrencyHelper. An empty list gives 0 and the
            // formatted zero.
            var data = new
            {
                OrdersByPaymentMethod = ordersByPaymentMethod,
                CreationDate = DateTime.Now,
                TotalAmount = CurrencyHelper.GetFormatted(ordersByPaymentMethod.Sum(x => x.Total), false),
                TotalCount = ordersByPaymentMethod.Sum(x => x.Count),
            };

            var result = template(data);

            PrintHtml(result);
        }


        void GetPrintCompleted(RestResponse<BaseResponse<string>> response)
        {
            // Prints only a completed response with data and ErrorCode 0. Otherwise it shows an
            // error box, using code 0 when the response or its Data is null.
            if (response != null && response.ResponseStatus == RestResponseStatus.Completed && response.Data != null && response.Data.ErrorCode == 0)
            {
                PrintHtml(response.Data.Data);
            }
            else
            {
                MessageBox.Show(EnumHelper.ErrorCodeToString(response != null && response.Data != null ? response.Data.ErrorCode : 0), Lang.Get(LangKey.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void PrintHtml(string html)
        {
            PrinterSettings printerSettings = new PrinterSettings { PrinterName = AppSettings.Current.Printer };

            // A PrinterWidth of 0 means "use the printable width of the printer's default page".
            float width = AppSettings.Current.PrinterWidth != 0 ? AppSettings.Current.PrinterWidth : printerSettings.DefaultPageSettings.PrintableArea.Width;

            // The page is very tall so that a receipt of normal length fits on one page.
            Rectangle rectangle = new Rectangle(width, 10000);

            using (MemoryStream outStream = new MemoryStream())
            {
                MemoryStream inStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(html));

                // Only the left margin comes from settings; the other three are zero.
                Document document = new Document(rectangle, AppSettings.Current.PrinterLeftMargin, 0, 0, 0);
                PdfWriter pdfWriter = PdfWriter.GetInstance(document, outStream);
                document.Open();
                // XMLWorker reads the input as XHTML, so the template output has to be well-formed
                // markup.
                XMLWorkerHelper.GetInstance().ParseXHtml(pdfWriter, document, inStream, System.Text.Encoding.UTF8);
                // Close finishes writing the PDF into outStream, so it has to come before ToArray.
                document.Close();

                using (MemoryStream pdfStream = new MemoryStream(outStream.ToArray()))
                {
                    // The paper size matches the PDF page width and height, and the margins are
                    // zero so no space is added on the printer side.
                    PageSettings pageSettings = new PageSettings(printerSettings)
                    {
                        Margins = new Margins(0, 0, 0, 0),
                        PaperSize = new PaperSize("Print", Convert.ToInt32(width), 10000)
                    };

                    using (PdfiumViewer.PdfDocument pdfDocument = PdfiumViewer.PdfDocument.Load(pdfStream))
                    {
                        using (PrintDocument printDocument = pdfDocument.CreatePrintDocument())
                        {
                            printDocument.PrinterSettings = printerSettings;
                            printDocument.DefaultPageSettings = pageSettings;
                            // StandardPrintController prints without the status dialog that the
                            // default Windows Forms controller shows.
                            printDocument.PrintController = new StandardPrintController();
                            printDocument.Print();
                        }
                    }
                }
            }
        }
    }
}
