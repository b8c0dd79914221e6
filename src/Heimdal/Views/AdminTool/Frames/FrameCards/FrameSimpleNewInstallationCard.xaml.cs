/*
 * A RecordableUserControl that builds its layout first and then takes the given view model as data
 * context, the source for its XAML bindings.
 */
using Controls.RecordableUserControl;

using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool.Frames.FrameCards
{
    /// <summary>
    /// Interaction logic for FrameSimpleNewInstallationCard.xaml
    /// </summary>
    public partial class FrameSimpleNewInstallationCard : RecordableUserControl
    {
        public FrameSimpleNewInstallationCard( VMNewInstallationCard vm )
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
