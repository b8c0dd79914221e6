using System.Windows.Controls;

namespace Heimdal.Views.AdminTool.Frames
{
    /// <summary>
    /// Plainest frame: its data context is the view model the class factory hands it.
    /// </summary>
    public partial class FrameAdminToolDatabaseUpdateList : UserControl
    {
        public FrameAdminToolDatabaseUpdateList()
        {
            InitializeComponent();
        }
    }
}
