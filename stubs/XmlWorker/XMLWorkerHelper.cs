// STAND-IN: iTextSharp's XML worker (itextsharp.xmlworker, iTextSharp.tool.xml.XMLWorkerHelper),
// which no registry serves for this iTextSharp. ParseXHtml hands the page on to
// iTextSharp.LGPLv2.Core's HtmlWorker, which parses the HTML into the document.
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace iTextSharp.tool.xml
{
    public class XMLWorkerHelper
    {
        public static XMLWorkerHelper GetInstance()
        {
            return new XMLWorkerHelper();
        }

        public void ParseXHtml(PdfWriter writer, Document document, Stream inputStream, Encoding encoding)
        {
            new HtmlWorker(document).Parse(new StreamReader(inputStream, encoding));
        }
    }
}
