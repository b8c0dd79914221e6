using Controls.Windows;
using ViewModels.ProgrammingCard;

namespace Heimdal.Views.ProgrammingCard
{
    public partial class VProgrammingCard : MoveableWindow
    {
        public VProgrammingCard(VMProgrammingCard viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
