using System.Windows.Controls;
using ViewModels.Frames;

namespace Frames.AuditEvents
{
    /// <summary>
    /// Plainest frame: its data context is the audit trail list's view model.
    /// </summary>
    public partial class FrameSimpleAuditEventList : UserControl
    {
        public FrameSimpleAuditEventList(VMFAuditEventList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
