/*
 * Creates the firmware selection window from its XAML and makes the passed view model its
 * DataContext, which the markup's bindings read from.
 */
using Controls.Windows;
using ViewModels.ElectronicProducts.FirmwareCard;

namespace Alvelio.Views.ElectronicProducts.FirmwareCard
{
    /// <summary>
    /// Interaction logic for VFirmwareSelectionCard.xaml
    /// </summary>
    public partial class VFirmwareSelectionCard : MoveableWindow
    {
        public VFirmwareSelectionCard(VMFirmwareSelectionCard vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
