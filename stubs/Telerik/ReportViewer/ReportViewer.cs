// Stand-in for Telerik's WPF report viewer control (Telerik Reporting), which no registry serves:
// the control the report viewer window holds, with no members of its own.
using System.Windows.Controls;

namespace Telerik.ReportViewer.Wpf
{
    public class ReportViewer : Control
    {
    }
}
