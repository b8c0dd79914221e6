using Controls.Windows;

namespace Heimdal.Views.Programming.ExpressProgramming
{
    public partial class VProgrammingOptionsCard : MoveableWindow
    {
        public VProgrammingOptionsCard()
        {
            InitializeComponent();
        }
    }
}
