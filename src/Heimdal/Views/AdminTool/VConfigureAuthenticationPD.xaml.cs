/*
 * Code-behind for a movable window that displays the authentication configuration view model
 * through data binding.
 */
using System.Windows.Controls;
using Controls.Windows;
using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool
{
    public partial class VConfigureAuthenticationPD : MoveableWindow
    {
        public VConfigureAuthenticationPD(VMConfigureAuthenticationPD vm)
        {
            InitializeComponent();
            // XAML bindings resolve against this view model.
            this.DataContext = vm;
        }
    }    
}
