/*
 * A MoveableWindow that builds its layout, then binds to a VMAdminUserCard, the same view model
 * type the new-admin-user card frame takes.
 */
using System.Windows;
using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool
{
    /// <summary>
    /// Interaction logic for VEditAdminUserCard.xaml
    /// </summary>
    public partial class VEditAdminUserCard : Controls.Windows.MoveableWindow
    {
        public VEditAdminUserCard( VMAdminUserCard vm )
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
