/*
 * Code-behind for a movable window that displays an admin user card through data binding.
 */
using System.Windows;
using System.Windows.Controls;
using Controls.Boxes;
using Controls.Windows;
using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool
{
    public partial class VAdminUserCard: MoveableWindow
    {
        public VAdminUserCard(VMAdminUserCard vm)
        {
            InitializeComponent();
            // Bindings declared in the XAML read from the view model passed in here.
            this.DataContext = vm;
        }
    }
}
