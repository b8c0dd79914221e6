/*
 * Code-behind for a window that loads its XAML layout and then makes the supplied view model its
 * DataContext, so every binding in the markup resolves against it.
 */
using System.Windows.Controls;
using Controls.Boxes;
using Controls.Windows;
using ViewModels.ElectronicProducts.ElectronicProductCard;

namespace Alvelio.Views.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// Interaction logic for VASIC2ElectronicProductCard.xaml
    /// </summary>
    public partial class VASIC2ElectronicProductCard : MoveableWindow
    {
        public VASIC2ElectronicProductCard(VMASIC2ElectronicProductCard vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
