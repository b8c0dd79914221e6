using Controls.Windows;

namespace Heimdal.Views.Resellers
{
    public partial class VResellerSelectionCard : MoveableWindow
    {
        public VResellerSelectionCard()
        {
            InitializeComponent();
        }
    }
}
