using System.Windows.Controls;
using ViewModels.AdminTool.Frames;

namespace Heimdal.Views.AdminTool.Frames
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameAdminToolDatabaseUpdateList : UserControl
    {
        public FrameAdminToolDatabaseUpdateList(VMFAdminToolDatabaseUpdateList vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
