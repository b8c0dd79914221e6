/*
 * Code-behind for a movable bootloader selection window whose content binds to the given view
 * model.
 */
using System.Windows;

namespace Heimdal.Views.ElectronicProducts.BootloaderCard
{
    public partial class VBootloaderSelectionCard : Controls.Windows.MoveableWindow
    {
        public VBootloaderSelectionCard(ViewModels.ElectronicProducts.BootloaderCard.VMBootloaderSelectionCard vm)
        {
            InitializeComponent();
            // XAML bindings read from this view model.
            this.DataContext = vm;
        }
    }
}
