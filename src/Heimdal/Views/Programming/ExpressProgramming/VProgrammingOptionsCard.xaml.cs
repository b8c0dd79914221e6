using Controls.Windows;
using ViewModels.ProgrammingCard;

namespace Heimdal.Views.Programming.ExpressProgramming
{
    public partial class VProgrammingOptionsCard : MoveableWindow
    {
        public VProgrammingOptionsCard(VMProgrammingOptionsCard viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
