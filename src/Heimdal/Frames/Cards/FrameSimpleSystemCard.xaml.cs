/*
 * Shows a system card on a RecordableUserControl base: the constructor builds the controls defined
 * in the XAML, then makes the supplied view model the data context that every XAML binding
 * resolves against.
 */
using System.Windows.Controls;

using System.Windows;


using Controls.RecordableUserControl;


using Strings;

using ViewModels.SystemCard;

namespace Heimdal.Frames.Cards {
    /// <summary>
    /// Interaction logic for FrameSimpleSystemCard.xaml
    /// </summary>
    public partial class FrameSimpleSystemCard : RecordableUserControl {
        public FrameSimpleSystemCard(VMSystemCard vm) {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
