/*
 * Code-behind for the electronic product selection window: it builds the XAML content, then
 * assigns the given view model as DataContext for the markup's bindings.
 */
using Controls.Windows;
using ViewModels.ElectronicProducts.ElectronicProductCard;

namespace Alvelio.Views.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// Interaction logic for VElectronicProductSelectionCard.xaml
    /// </summary>
    public partial class VElectronicProductSelectionCard : MoveableWindow
    {
        public VElectronicProductSelectionCard(VMElectronicProductSelectionCard vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
