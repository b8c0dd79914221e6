/*
 * A MoveableWindow that builds its layout, then takes the given view model as data context for its
 * bindings.
 */
using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool
{
    /// <summary>
    /// Interaction logic for VConfigurePD.xaml
    /// </summary>
    public partial class VConfigurePD : Controls.Windows.MoveableWindow
    {
        public VConfigurePD( VMConfigurePD vm )
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
