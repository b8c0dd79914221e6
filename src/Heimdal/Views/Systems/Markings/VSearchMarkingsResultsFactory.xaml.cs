using Controls.Windows;

namespace Heimdal.Views.Systems.Markings
{
    public partial class VSearchMarkingsResultsFactory : MoveableWindow
    {
        public VSearchMarkingsResultsFactory()
        {
            InitializeComponent();
        }
    }
}
