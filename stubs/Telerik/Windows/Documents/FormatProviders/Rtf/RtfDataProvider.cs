// Stand-in for Telerik's RTF data provider (Telerik UI for WPF), which no registry serves: an
// element that names the rich text box it serves.
using System.Windows;
using System.Windows.Markup;
using Telerik.Windows.Controls;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Documents.FormatProviders.Rtf")]

namespace Telerik.Windows.Documents.FormatProviders.Rtf
{
    public class RtfDataProvider : FrameworkElement
    {
        public static readonly DependencyProperty RichTextBoxProperty =
            DependencyProperty.Register(nameof(RichTextBox), typeof(RadRichTextBox), typeof(RtfDataProvider));

        public RadRichTextBox RichTextBox
        {
            get => (RadRichTextBox)GetValue(RichTextBoxProperty);
            set => SetValue(RichTextBoxProperty, value);
        }
    }
}
