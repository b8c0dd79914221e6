// Stand-in for Telerik's fixed (PDF) document model (Telerik UI for WPF), which no registry serves:
// a document is its list of pages.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        public IList<RadFixedPage> Pages { get; } = new List<RadFixedPage>();
    }

    public class RadFixedPage
    {
    }
}
