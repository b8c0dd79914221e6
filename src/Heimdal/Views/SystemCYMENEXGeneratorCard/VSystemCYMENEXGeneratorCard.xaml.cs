using Controls.Windows;
using ViewModels.SystemCYMENEXGenerator;

namespace Heimdal.Views.SystemCYMENEXGeneratorCard
{
    public partial class VSystemCYMENEXGeneratorCard : MoveableWindow
    {
        public VSystemCYMENEXGeneratorCard(VMSystemCYMENEXGeneratorCard vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
