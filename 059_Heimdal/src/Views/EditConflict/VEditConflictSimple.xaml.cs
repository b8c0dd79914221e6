using Controls.Windows;

namespace Heimdal.Views.EditConflict
{
    public partial class VEditConflictSimple : MoveableWindow
    {
        public VEditConflictSimple()
        {
            InitializeComponent();
        }
    }
}
