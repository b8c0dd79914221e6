// Stand-in for Telerik's WPF PDF viewer (Telerik UI for WPF), which no registry serves: it renders
// nothing and only keeps the current page of its document.
using System;
using System.Windows.Controls;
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
