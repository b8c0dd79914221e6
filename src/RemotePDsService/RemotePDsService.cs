/*
 * Exposes remote PD operations for one system by forwarding each call to the remote PDs entity
 * container held in the system context's data container. Every forwarded call adds the
 * installation and system IDs read from the current SystemContext, so SystemContext must be set,
 * by the two-argument constructor or the setter, before any operation runs. The container and the
 * IDs are looked up again on each call rather than cached, so replacing SystemContext sends later
 * calls to the new system.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Summaries;
using Interfaces.Programming;
using Interfaces.Services;
using Interfaces.Services.Base;
using Optional;
using Types.Entities.CLIQ;

namespace RemotePDsService
{
    public class RemotePDsService : IRemotePDsService, ISystemIndexedService
    {
        #region Private fields

        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ISystemContext _SystemContext;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves SystemContext null, so it must be assigned through the property before any
        /// operation is used; otherwise reading DataContainer or the IDs throws a
        /// NullReferenceException.
        /// </summary>
        public RemotePDsService(IClassFactory classFactory) => _ClassFactory = classFactory;

        public RemotePDsService(IClassFactory classFactory, ISystemContext systemContext)
        {
            _ClassFactory = classFactory;
            _SystemContext = systemContext;
        }
        #endregion

        #region Private properties

        private IClassFactory ClassFactory => _ClassFactory;

        private IDataContainer DataContainer => SystemContext.DataContainer;

        private IRemotePDsEntityContainer EntityContainer => DataContainer.GetEntityContainer<IRemotePDsEntityContainer>();

        /// <summary>
        /// Reads ClassFactory.Entities on first access and stores it; the ?? assignment reads it
        /// again only while the stored value is still null.
        /// </summary>
        private IClassFactoryEntities ClassFactoryEntities => _ClassFactoryEntities
            ?? (_ClassFactoryEntities = ClassFactory.Entities);

        /// <summary>
        /// The installation ID comes from the system's Ref_IDInstallation and is paired with the
        /// system's own ID in every container call.
        /// </summary>
        private int IDInstallation => SystemContext.System.Ref_IDInstallation;
        private int IDSystem => SystemContext.System.ID;
        #endregion

        #region ISystemIndexedService implementation

        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }
        #endregion

        #region IRemotePDsService implementation

        public IRemotePDsSummaryByType GetRemotePDsSummaryByType()
            => EntityContainer.GetRemotePDsSummaryByType(IDInstallation, IDSystem);

        public IRemotePDsRangeInformation GetRemotePDsRangeByType(RemotePDType remotePDType, int rangeFrom,
            int rangeTo) => EntityContainer.GetRemotePDsRangeByType(IDInstallation, IDSystem, remotePDType, rangeFrom,
            rangeTo);

        /// <summary>
        /// Runs the synchronous lookup on a thread-pool thread through Task.Run, so SystemContext
        /// is read when that task runs, not when this method is called.
        /// </summary>
        public Task<IRemotePD> GetRemotePDByIDAsync(int idRemotePD) => Task.Run(() => GetRemotePDByID(idRemotePD));

        public IRemotePD GetRemotePDByID(int idRemotePD) => EntityContainer.GetRemotePDByID(IDInstallation, IDSystem,
            idRemotePD);

        public Task<IRemotePD> CreateRemotePDAsync(RemotePDType type) => EntityContainer.CreateRemotePDAsync(IDInstallation,
            IDSystem, type);

        public Task<int> CreateRemotePDRangeAsync(RemotePDType type, int quantity) => EntityContainer.CreateRemotePDRangeAsync(
            IDInstallation, IDSystem, type, quantity);

        public Task DeleteRemotePDAsync(int idRemotePD) => EntityContainer.DeleteRemotePDAsync(IDInstallation, IDSystem,
            idRemotePD);

        /// <summary>
        /// recordVersion and oldValue are passed through unchanged; the entity container decides
        /// how they are checked and what the returned int means.
        /// </summary>
        public Task<int> SetRemotePDField(int idRemotePD, int recordVersion, int idField, object oldValue,
            object newValue) => EntityContainer.SetRemotePDField(IDInstallation, IDSystem, idRemotePD, recordVersion,
            idField, oldValue, newValue);

        /// <summary>
        /// Unlike the range variant below, this call also passes the context's OpenedByOrderId.
        /// </summary>
        public Task<Dictionary<int, string>> GetRemotePDsToProgramAsync()
            => EntityContainer.GetRemotePDsToProgramAsync(IDInstallation, IDSystem, SystemContext.OpenedByOrderId);

        public Dictionary<int, string> GetRemotePDsRangeToProgram(int rangeFrom, int rangeTo)
            => EntityContainer.GetRemotePDsRangeToProgram(IDInstallation, IDSystem, rangeFrom, rangeTo);

        /// <summary>
        /// The marking is an Option, so callers can send no marking at all; reprogramRemotePD
        /// defaults to false.
        /// </summary>
        public Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(int idRemotePD, Option<string> marking,
            bool reprogramRemotePD = false) => EntityContainer.ProgramRemotePDAsync(IDInstallation, IDSystem,
            idRemotePD, marking, reprogramRemotePD);
        #endregion
    }
}
