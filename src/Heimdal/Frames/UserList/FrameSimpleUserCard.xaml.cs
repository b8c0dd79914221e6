using System.Windows.Controls;
using ViewModels.Users;

namespace Heimdal.Frames.UserList
{
    /// <summary>
    /// Plainest frame over its view model.
    /// </summary>
    public partial class FrameSimpleUserCard : UserControl
    {
        public FrameSimpleUserCard(VMUserCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
