/*
 * Code-behind for a movable remote electronic product card window whose content binds to the given
 * view model.
 */
using System.Windows;

namespace Heimdal.Views.ElectronicProducts.ElectronicProductCard
{
    public partial class VRemoteElectronicProductCard : Controls.Windows.MoveableWindow
    {
        public VRemoteElectronicProductCard(ViewModels.ElectronicProducts.ElectronicProductCard.VMRemoteElectronicProductCard vm)
        {
            InitializeComponent();
            // Bindings declared in the XAML read from this view model.
            this.DataContext = vm;
        }
    }
}
