using Controls.Windows;

namespace Heimdal.Views.SystemCYMENEXGeneratorCard
{
    public partial class VSystemCYMENEXGeneratorCard : MoveableWindow
    {
        public VSystemCYMENEXGeneratorCard()
        {
            InitializeComponent();
        }
    }
}
