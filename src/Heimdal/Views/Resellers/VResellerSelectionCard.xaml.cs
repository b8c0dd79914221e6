using Controls.Windows;
using ViewModels.Resellers;

namespace Heimdal.Views.Resellers
{
    public partial class VResellerSelectionCard : MoveableWindow
    {
        public VResellerSelectionCard(VMResellerSelectionCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
