using Controls.Windows;
using ViewModels.AdminTool;

namespace Heimdal.Views.UserCard
{
    /// <summary>
    /// The signed-in user's own card, shown over the user card view model that reads the user its
    /// opener hands.
    /// </summary>
    public partial class VUserInformation : MoveableWindow
    {
        public VUserInformation(VMAdminUserCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
