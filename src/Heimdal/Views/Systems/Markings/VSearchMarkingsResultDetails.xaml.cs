using Controls.Windows;

namespace Heimdal.Views.Systems.Markings
{
    public partial class VSearchMarkingsResultDetails : MoveableWindow
    {
        public VSearchMarkingsResultDetails()
        {
            InitializeComponent();
        }
    }
}
