/*
 * Code-behind for a movable downloader selection window whose content binds to the given view
 * model.
 */
using System.Windows;

namespace Heimdal.Views.ElectronicProducts.DownloaderCard
{
    public partial class VDownloaderSelectionCard : Controls.Windows.MoveableWindow
    {
        public VDownloaderSelectionCard(ViewModels.ElectronicProducts.DownloaderCard.VMDownloaderSelectionCard vm)
        {
            InitializeComponent();
            // XAML bindings read from this view model.
            this.DataContext = vm;
        }
    }
}
