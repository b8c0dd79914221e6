using Controls.Windows;

namespace Heimdal.Views.Systems.Markings
{
    public partial class VSearchMarkingsResultsExpress : MoveableWindow
    {
        public VSearchMarkingsResultsExpress()
        {
            InitializeComponent();
        }
    }
}
