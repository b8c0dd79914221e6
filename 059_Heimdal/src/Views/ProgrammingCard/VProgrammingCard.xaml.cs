using Controls.Windows;

namespace Heimdal.Views.ProgrammingCard
{
    public partial class VProgrammingCard : MoveableWindow
    {
        public VProgrammingCard()
        {
            InitializeComponent();
        }
    }
}
