/*
 * Shows a PD setup card: the constructor builds the controls defined in the XAML, then assigns the
 * given view model as the data context their bindings resolve against.
 */
using System.Windows.Controls;

using ViewModels.ElectronicProducts.PDSetup;

namespace Heimdal.Frames.Cards {
    /// <summary>
    /// Interaction logic for FrameSimplePDSetupCard.xaml
    /// </summary>
    public partial class FrameSimplePDSetupCard : UserControl {
        public FrameSimplePDSetupCard(VMPDSetupCard vm) {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
