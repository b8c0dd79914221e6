/*
 * Builds the XAML layout, then sets the given view model as data context so bindings resolve
 * against it.
 */
using System.Windows.Controls;

using ViewModels.AdminTool.Frames;

namespace Heimdal.Views.AdminTool.Frames
{
    public partial class FrameAdminToolUserList : UserControl
    {
        public FrameAdminToolUserList( VMFAdminToolUserList vm )
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
