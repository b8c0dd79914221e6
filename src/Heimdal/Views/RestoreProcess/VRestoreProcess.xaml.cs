using Controls.Windows;

namespace Heimdal.Views.RestoreProcess
{
    public partial class VRestoreProcess : MoveableWindow
    {
        public VRestoreProcess()
        {
            InitializeComponent();
        }
    }
}
