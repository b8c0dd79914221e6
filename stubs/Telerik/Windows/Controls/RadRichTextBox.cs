// Stand-in for Telerik's WPF rich text box (Telerik UI for WPF), which no registry serves: a plain
// control that holds the document it is given.
using System.Windows.Controls;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Controls
{
    public class RadRichTextBox : Control
    {
        public RadDocument Document { get; set; }
    }
}
