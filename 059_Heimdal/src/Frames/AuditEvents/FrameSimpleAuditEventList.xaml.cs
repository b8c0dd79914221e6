using System.Windows.Controls;

namespace Frames.AuditEvents
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameSimpleAuditEventList : UserControl
    {
        public FrameSimpleAuditEventList()
        {
            InitializeComponent();
        }
    }
}
