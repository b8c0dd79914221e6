// Stand-in for Telerik's PDF document source (Telerik UI for WPF), which no registry serves: it
// reads a PDF stream through the served PDFsharp package into a fixed document of its pages.
using System.IO;
using PdfSharp.Pdf.IO;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed
{
    public class PdfDocumentSource
    {
        public PdfDocumentSource(Stream stream)
        {
            using (var pdf = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
            {
                for (var page = 0; page < pdf.PageCount; page++)
                {
                    Document.Pages.Add(new RadFixedPage());
                }
            }
        }

        public RadFixedDocument Document { get; } = new RadFixedDocument();
    }
}
