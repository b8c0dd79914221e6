using Controls.Windows;

namespace Heimdal.Views.EditConflict
{
    public partial class VEditConflict : MoveableWindow
    {
        public VEditConflict()
        {
            InitializeComponent();
        }
    }
}
