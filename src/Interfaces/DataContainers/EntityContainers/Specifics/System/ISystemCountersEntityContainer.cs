/*
 * Declares a container of per-system counters. SystemContext is settable; CheckDataIsLoaded and
 * LoadSystemCountersAsync cover loading, and AreTherePendingChanges with SavePendingChanges covers
 * persisting. A set of GetNext methods each return Task<int>, and two methods create default
 * counters for an idInstallation and idSystem.
 */
using Interfaces.Services;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface ISystemCountersEntityContainer
    {
        void ClearData();
        #region Properties

        ISystemContext SystemContext { get; set; }

        #endregion
        
        #region Methods
        Task CheckDataIsLoaded();
        Task LoadSystemCountersAsync();
        /// <summary>
        /// This check is a synchronous bool, while saving the changes is asynchronous.
        /// </summary>
        bool AreTherePendingChanges();
        Task SavePendingChanges();
        Task<int> GetNextIDMechanicalPositionAsync();
        Task<int> GetNextIDMechanicalKeyAsync();
        Task<int> GetNextIDCylinderAsync();
        Task CreateDefaultSystemCountersAsync(int idInstallation, int idSystem);
        /// <summary>
        /// The CWM variant takes the same parameters as CreateDefaultSystemCountersAsync.
        /// </summary>
        Task CreateDefaultSystemCountersCWMAsync(int idInstallation, int idSystem);

        Task<int> GetNextIDElectronicKeyAsync();
        Task<int> GetNextIDRemotePDAsync();
        Task<int> GetNextIDLocalPDAsync();
        Task<int> GetNextIDCKeyAsync();
        Task<int> GetNextMasterCKeySecurityUIDAsync();
        Task<int> GetNextSubMasterCKeySecurityUIDAsync();   
        Task<int> GetNextCKeySecurityUIDAsync();
        Task<int> GetNextKeyGroupSecurityGroupAsync();
        Task<int> GetNextCylinderSecurityGroupAsync();

        #endregion
    }
}
