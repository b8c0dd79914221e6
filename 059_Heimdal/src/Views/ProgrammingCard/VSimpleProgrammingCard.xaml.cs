using Controls.Windows;

namespace Heimdal.Views.ProgrammingCard
{
    public partial class VSimpleProgrammingCard : MoveableWindow
    {
        public VSimpleProgrammingCard()
        {
            InitializeComponent();
        }
    }
}
