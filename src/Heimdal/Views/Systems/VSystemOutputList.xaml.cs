using Controls.Windows;

namespace Heimdal.Views.Systems
{
    public partial class VSystemOutputList : MoveableWindow
    {
        public VSystemOutputList()
        {
            InitializeComponent();
        }
    }
}
