using Controls.Windows;

namespace Heimdal.Views.Systems
{
    public partial class VSystemUsedByList : MoveableWindow
    {
        public VSystemUsedByList()
        {
            InitializeComponent();
        }
    }
}
