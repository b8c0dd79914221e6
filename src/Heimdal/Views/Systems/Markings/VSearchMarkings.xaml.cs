using Controls.Windows;

namespace Heimdal.Views.Systems.Markings
{
    public partial class VSearchMarkings : MoveableWindow
    {
        public VSearchMarkings()
        {
            InitializeComponent();
        }
    }
}
