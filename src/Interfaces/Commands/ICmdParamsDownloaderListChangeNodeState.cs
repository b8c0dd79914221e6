/*
 * Parameter object naming a downloader list and the downloader list item whose node state changes.
 */
using Interfaces.UI.ElectronicProducts.Downloaders;

namespace Interfaces.Commands
{
    public interface ICmdParamsDownloaderListChangeNodeState
    {
        IDownloaderListItems List { get; set; }
        IDownloaderListItem DownloaderListItem { get; set; }
    }
}
