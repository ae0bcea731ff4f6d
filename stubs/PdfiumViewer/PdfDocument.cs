// STAND-IN: PdfiumViewer (PdfDocument.Load, CreatePrintDocument), which no registry serves. It hands
// the rendering on to the PDFium library of the bblanchon.PDFium.Linux package: each page is drawn
// as a bitmap at the printer's resolution onto the print document's pages.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
    /// <summary>
    /// Load copies the stream into a pinned array that PDFium reads in place until Dispose, and
    /// every PDFium call goes through one static lock. CreatePrintDocument renders each page as a
    /// bitmap when the print document asks for it.
    /// </summary>
    public class PdfDocument : IDisposable
    {
        static readonly object _lock = new object();
        static bool _initialized;
        readonly byte[] _bytes;
        readonly IntPtr _document;
        GCHandle _pinned;

        /// <summary>The last document loaded, as the printing code handed it over.</summary>
        public static byte[] LastLoaded { get; private set; }

        private PdfDocument(byte[] bytes)
        {
            _bytes = bytes;
            LastLoaded = bytes;
            lock (_lock)
            {
                if (!_initialized) { FPDF_InitLibrary(); _initialized = true; }
                _pinned = GCHandle.Alloc(_bytes, GCHandleType.Pinned);
                _document = FPDF_LoadMemDocument(_pinned.AddrOfPinnedObject(), _bytes.Length, null);
            }
            if (_document == IntPtr.Zero)
            {
                _pinned.Free();
                throw new IOException("The PDF could not be read.");
            }
        }

        public static PdfDocument Load(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return new PdfDocument(memory.ToArray());
        }

        public int PageCount => FPDF_GetPageCount(_document);

        /// <summary>
        /// A print document with one printed page per PDF page, each page's bitmap drawn over the
        /// page's bounds.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            var printDocument = new PrintDocument();
            int page = 0;
            // Printing starts at the first page and runs through every page; the printer settings'
            // FromPage and ToPage are not consulted here, unlike PdfiumViewer's print document,
            // which honours them.
            printDocument.BeginPrint += (sender, e) => page = 0;
            printDocument.PrintPage += (sender, e) =>
            {
                // Page bounds are in hundredths of an inch, so this is a fixed 200 pixels per
                // inch: Letter bounds of 850 by 1100 give at most 1700 by 2200, fitted to the PDF
                // page's aspect.
                using (Bitmap bitmap = Render(page, e.PageBounds.Width * 2, e.PageBounds.Height * 2))
                {
                    e.Graphics.DrawImage(bitmap, e.PageBounds);
                }
                page++;
                e.HasMorePages = page < PageCount;
            };
            return printDocument;
        }

        /// <summary>The page drawn on white, fitted into width by height pixels.</summary>
        public Bitmap Render(int pageIndex, int width, int height)
        {
            lock (_lock)
            {
                IntPtr page = FPDF_LoadPage(_document, pageIndex);
                double pageWidth = FPDF_GetPageWidth(page), pageHeight = FPDF_GetPageHeight(page);
                double scale = Math.Min(width / pageWidth, height / pageHeight);
                int w = Math.Max(1, (int)(pageWidth * scale)), h = Math.Max(1, (int)(pageHeight * scale));
                var bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                IntPtr pdfBitmap = FPDFBitmap_CreateEx(w, h, 4, data.Scan0, data.Stride);
                FPDFBitmap_FillRect(pdfBitmap, 0, 0, w, h, 0xFFFFFFFF);
                FPDF_RenderPageBitmap(pdfBitmap, page, 0, 0, w, h, 0, 0);
                FPDFBitmap_Destroy(pdfBitmap);
                bitmap.UnlockBits(data);
                FPDF_ClosePage(page);
                return bitmap;
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                FPDF_CloseDocument(_document);
            }
            _pinned.Free();
        }

        const string Pdfium = "pdfium";
        [DllImport(Pdfium)] static extern void FPDF_InitLibrary();
        [DllImport(Pdfium)] static extern IntPtr FPDF_LoadMemDocument(IntPtr data, int size, string password);
        [DllImport(Pdfium)] static extern void FPDF_CloseDocument(IntPtr document);
        [DllImport(Pdfium)] static extern int FPDF_GetPageCount(IntPtr document);
        [DllImport(Pdfium)] static extern IntPtr FPDF_LoadPage(IntPtr document, int index);
        [DllImport(Pdfium)] static extern void FPDF_ClosePage(IntPtr page);
        [DllImport(Pdfium)] static extern double FPDF_GetPageWidth(IntPtr page);
        [DllImport(Pdfium)] static extern double FPDF_GetPageHeight(IntPtr page);
        [DllImport(Pdfium)] static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr buffer, int stride);
        [DllImport(Pdfium)] static extern void FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);
        [DllImport(Pdfium)] static extern void FPDFBitmap_Destroy(IntPtr bitmap);
        [DllImport(Pdfium)] static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int x, int y, int width, int height, int rotate, int flags);
    }
}
