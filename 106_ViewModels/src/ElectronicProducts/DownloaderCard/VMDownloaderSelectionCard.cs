using ViewModels.Base;

namespace ViewModels.ElectronicProducts.DownloaderCard
{
    /// <summary>
    /// View model of the card that selects a downloader.
    /// </summary>
    public class VMDownloaderSelectionCard : VMBase
    {
    }
}
