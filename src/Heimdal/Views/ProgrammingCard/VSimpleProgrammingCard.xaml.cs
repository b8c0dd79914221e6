using Controls.Windows;
using ViewModels.ProgrammingCard;

namespace Heimdal.Views.ProgrammingCard
{
    public partial class VSimpleProgrammingCard : MoveableWindow
    {
        public VSimpleProgrammingCard(VMSelectedElementsProgrammingCard viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
