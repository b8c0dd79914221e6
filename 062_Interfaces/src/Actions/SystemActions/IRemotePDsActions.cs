using Interfaces.Entities.Systems;
using Interfaces.Programming;
using System.Threading.Tasks;
using Types.ElectronicProducts.RemotePDList;

namespace Interfaces.Actions.SystemActions
{
    /// <summary>
    /// Actions on remote programming devices.
    /// </summary>
    public interface IRemotePDsActions
    {
        Task CreateRemotePD(RemotePDListItemType type);
        Task CreateRemotePDRange(RemotePDListItemType type, int quantity);
        Task DeleteRemotePD(IRemotePD remotePD);
        Task SetRemotePDField(IRemotePD remotePD, int idRemotePD, int idField, object oldValue, object newValue);
        Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(IRemotePD remotePD);
    }
}
