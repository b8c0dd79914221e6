/*
 * Shows a new system card: the constructor builds the controls defined in the XAML, then gives
 * them the supplied view model as their binding source.
 */
using System.Windows.Controls;

using ViewModels.SystemCard;

namespace Heimdal.Frames.Cards {
    /// <summary>
    /// Interaction logic for FrameSimpleNewSystemCard.xaml
    /// </summary>
    public partial class FrameSimpleNewSystemCard : UserControl {
        public FrameSimpleNewSystemCard(VMSystemCard vm) {
            InitializeComponent();
            // Set after InitializeComponent, so every binding declared in the XAML reads from this
            // view model.
            DataContext = vm;
        }
    }
}
