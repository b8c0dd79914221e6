// Stand-in for Telerik's WPF PDF viewer (Telerik UI for WPF), which no registry serves: it renders
// nothing; it holds the document its source read, and the current page.
using System;
using System.Windows.Controls;
using Telerik.Windows.Documents.Fixed;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Controls
{
    public class RadPdfViewer : Control
    {
        private RadFixedDocument _document = new RadFixedDocument();

        public RadFixedDocument Document
        {
            get => _document;
            set
            {
                _document = value ?? new RadFixedDocument();
                CurrentPageNumber = 1;
            }
        }

        /// <summary>
        /// Setting a source shows its document from the first page.
        /// </summary>
        public PdfDocumentSource DocumentSource
        {
            get => _documentSource;
            set
            {
                _documentSource = value;
                Document = value?.Document;
            }
        }

        private PdfDocumentSource _documentSource;

        /// <summary>
        /// One-based number of the page in view.
        /// </summary>
        public int CurrentPageNumber { get; private set; } = 1;

        public void PageUp() => GoToPage(CurrentPageNumber - 1);

        public void PageDown() => GoToPage(CurrentPageNumber + 1);

        /// <summary>
        /// Moves to the page, kept within the document's pages.
        /// </summary>
        public void GoToPage(int pageNumber)
        {
            CurrentPageNumber = Math.Max(1, Math.Min(Document.Pages.Count, pageNumber));
        }
    }
}
