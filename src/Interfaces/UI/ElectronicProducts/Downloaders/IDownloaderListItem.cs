/*
 * A downloader list row whose ItemType marks the row kind and whose Item is typed as object. It
 * carries read-only downloader details, creation information and two version properties, plus a
 * settable node state with a command and parameter pair for changing it.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Commands;
using Interfaces.Entities.Misc.ElectronicProducts;
using Types.ElectronicProducts.DownloaderList;
using Types.UI;

namespace Interfaces.UI.ElectronicProducts.Downloaders
{
    public interface IDownloaderListItem
    {
        DownloaderListItemType ItemType { get; }

        object Item { get; }

        int ID { get; }

        string Name { get; }

        string Notes { get; }

        string Filename { get; }

        bool Active { get; }

        bool Deleted { get; }

        bool Assigned { get; }

        /// <summary>
        /// Shares the IElectronicProductVersion type with VersionInformation; this interface states
        /// no relation between the two.
        /// </summary>
        IElectronicProductVersion Version { get; }

        IElectronicProductCreationInformation CreationInformation { get; }

        IElectronicProductVersion VersionInformation { get; }

        ListNodeState NodeState { get; set; }

        ICommandBase CmdChangeNodeState { get; set; }

        ICmdParamsDownloaderListChangeNodeState CmdParamsChangeNodeState { get; set; }
    }
}
