/*
 * Shows a system card inside a list on a RecordableUserControl base; the XAML controls bind to the
 * view model supplied to the constructor.
 */
using Controls.RecordableUserControl;

using ViewModels.Frames.Cards;

namespace Heimdal.Frames.Cards;

/// <summary>
///     Interaction logic for FrameSimpleSystemCardInList.xaml
/// </summary>
public partial class FrameSimpleSystemCardInList : RecordableUserControl {
    public FrameSimpleSystemCardInList(VMSystemCardInList vm) {
        InitializeComponent();
        DataContext = vm;
    }
}
