/*
 * Declares operations on remote PD entities, each addressed by an idInstallation and idSystem
 * pair. Lookups by summary, range and identifier are synchronous. Creation, deletion, field
 * updates and programming return tasks. A second group of methods takes IRemotePD instances
 * instead of numeric identifiers. DataList exposes the held entities as an IEntityList.
 */
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Summaries;
using Optional;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Programming;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface IRemotePDsEntityContainer
    {
        #region Methods
        IRemotePDsSummaryByType GetRemotePDsSummaryByType(int idInstallation, int idSystem);
        IRemotePDsRangeInformation GetRemotePDsRangeByType(int idInstallation, int idSystem, Types.Entities.CLIQ.RemotePDType remotePDType, int rangeFrom, int rangeTo);
        IRemotePD GetRemotePDByID(int idInstallation, int idSystem, int idRemotePD);
        Task<IRemotePD> CreateRemotePDAsync(int idInstallation, int idSystem, Types.Entities.CLIQ.RemotePDType type);
        Task<int> CreateRemotePDRangeAsync(int idInstallation, int idSystem, Types.Entities.CLIQ.RemotePDType type, int quantity);
        Task DeleteRemotePDAsync(int idInstallation, int idSystem, int idRemotePD);
        /// <summary>
        /// recordVersion travels with oldValue and newValue, both typed as object, so callers must
        /// pass values whose runtime types suit the given idField. The result is an int.
        /// </summary>
        Task<int> SetRemotePDField(int idInstallation, int idSystem, int idRemotePD, int recordVersion, int idField, object oldValue, object newValue);
        /// <summary>
        /// Option&lt;string&gt; lets callers omit the order identifier without passing null. The
        /// result maps int keys to strings.
        /// </summary>
        Task<Dictionary<int, string>> GetRemotePDsToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId);
        Dictionary<int, string> GetRemotePDsRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo);
        /// <summary>
        /// marking is optional through Option&lt;string&gt;, while reprogramRemotePD is a separate
        /// required flag.
        /// </summary>
        Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(int idInstallation, int idSystem, int idRemotePD, Option<string> marking, bool reprogramRemotePD);
        void ClearData();
        #endregion

        #region Properties
        IEntityList<IRemotePD> DataList { get; }
        #endregion

        #region Methods
        /// <summary>
        /// CreateRemotePDAsync and DeleteRemotePDAsync appear twice, once with identifiers and once
        /// with an IRemotePD, and overload resolution picks the form by parameter list.
        /// </summary>
        Task UpdateRemotePDAsync(IRemotePD remotePD);
        Task CreateRemotePDAsync(IRemotePD remotePD);
        Task DeleteRemotePDAsync(IRemotePD remotePD);

        /// <summary>
        /// This mark-as-deleted pair is separate from DeleteRemotePDAsync; both members take the
        /// entity and return a Task.
        /// </summary>
        Task SetRemotePDAsDeletedAsync(IRemotePD remotePD);
        Task SetRemotePDAsNotDeletedAsync(IRemotePD remotePD);
        #endregion
    }
}
