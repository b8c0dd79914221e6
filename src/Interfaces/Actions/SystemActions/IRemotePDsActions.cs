/*
 * Declares remote programming device actions: creating one or several devices of a type, deleting,
 * editing fields, showing and saving cards, and programming, most of them asynchronous.
 */
using Interfaces.Entities.Systems;
using Interfaces.Programming;
using System.Threading.Tasks;
using Types.ElectronicProducts.RemotePDList;
using Types.General;

namespace Interfaces.Actions.SystemActions
{
    /// <summary>
    /// Actions on remote programming devices.
    /// </summary>
    public interface IRemotePDsActions
    {
        Task CreateRemotePD(RemotePDListItemType type);
        /// <summary>
        /// The quantity sets how many devices of the one type a single call creates.
        /// </summary>
        Task CreateRemotePDRange(RemotePDListItemType type, int quantity);
        Task DeleteRemotePD(IRemotePD remotePD);
        /// <summary>
        /// Unlike the bootloader and downloader field setters, this one returns a task that callers
        /// can await.
        /// </summary>
        Task SetRemotePDField(IRemotePD remotePD, int idRemotePD, int idField, object oldValue, object newValue);
        void ShowRemotePDCard(IRemotePD remotePD, UIBehaviour behaviour);
        Task UpdateRemotePDAndCloseCard(IRemotePD remotePD, IRemotePD remotePDSource);
        /// <summary>
        /// The outcome of programming comes back as a result object, not as an exception-free void.
        /// </summary>
        Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(IRemotePD remotePD);
    }
}
