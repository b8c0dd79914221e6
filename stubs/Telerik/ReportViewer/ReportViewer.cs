// Stand-in for the reporting library's WPF report viewer (not served by any registry): it draws
// nothing on screen. Setting its report source processes the report as the viewer does, so a
// report that loads its data when processed (NeedDataSource) does so, and writes the PDF that the
// PDF viewer beside it shows.
using System.Windows;
using System.Windows.Controls;
using Telerik.Reporting;
using Telerik.Reporting.Processing;

namespace Telerik.ReportViewer.Wpf
{
    public class ReportViewer : Control
    {
        public static readonly DependencyProperty ReportSourceProperty = DependencyProperty.Register(
            nameof(ReportSource), typeof(ReportSource), typeof(ReportViewer), new PropertyMetadata(null, OnReportSourceChanged));

        public ReportSource ReportSource
        {
            get => (ReportSource)GetValue(ReportSourceProperty);
            set => SetValue(ReportSourceProperty, value);
        }

        private static void OnReportSourceChanged(DependencyObject viewer, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is InstanceReportSource source && source.ReportDocument != null)
            {
                new ReportProcessor().RenderReport("PDF", source, null);
            }
        }
    }
}
