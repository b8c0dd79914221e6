using System.Threading.Tasks;
using CustomExceptions.DataManager;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Services;
using Interfaces.Services.Backups;

namespace CustomTasksService
{
    /// <summary>
    /// This class implements the service ICustomTasksService, by the control of the command provider.
    /// </summary>
    public class CustomTasksService : ICustomTasksService
    {
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ITransceiver _Transceiver;
        private ICustomTasksEntityContainer _EntityContainer;

        #region Konstruktor
        /// <summary>
        /// Constructor, which sets the ClassFactory
        /// </summary>
        public CustomTasksService(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
            // The container is resolved once, at construction; if the data manager has none, the
            // field stays null and the failure surfaces only on first use through EntityContainer.
            this._EntityContainer = _ClassFactory.Managers.DataManager().GetDataContainer<ICustomTasksDataContainer>().GetEntityContainer<ICustomTasksEntityContainer>();
        }
        #endregion

        #region Properties
        private IClassFactory ClassFactory
        {
            get
            {
                return this._ClassFactory;
            }
        }

        private ICustomTasksEntityContainer EntityContainer
        {
            get
            {
                // Turns a missing container into a DataContainerNotFoundException instead of a
                // NullReferenceException, so callers of both service methods get a named error.
                if (this._EntityContainer == null)
                    throw new DataContainerNotFoundException("CustomTasksEntityContainer", null);

                return this._EntityContainer;
            }
        }

        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                // Lazily cached on first access; nothing in this class reads it, so the factory's
                // Entities is never touched unless a caller of this property does.
                if (_ClassFactoryEntities == null)
                {
                    _ClassFactoryEntities = ClassFactory.Entities;
                }
                return _ClassFactoryEntities;
            }
        }

        private ITransceiver Transceiver
        {
            get
            {
                // One transceiver is generated per service instance and reused afterwards; the
                // check is not synchronized, so concurrent first calls may each generate one.
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver;
            }
        }

        #endregion

        /// <summary>
        /// Returns information about a running rebuild of the backup information list.
        /// </summary>
        /// <remarks>
        /// This method is invoked by the command provider, to resolve the command <see cref="Interfaces.Commands.Backups.CommandAsyncGetRebuildingBackInfoListState"/>
        /// </remarks>
        public Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync()
        {
            // The task is passed through unawaited, so exceptions from the container surface to
            // whoever awaits it, while a missing container throws synchronously here.
            return EntityContainer.GetRebuildingBackInfoListStateAsync();
        }

        /// <summary>
        /// Starts the rebuilding of backup information list and return the state as objects.
        /// </summary>
        /// <remarks>
        /// This method is invoked by the command provider, to resolve the command <seealso cref="Interfaces.Commands.Backups.CommandRebuildBackupInfoList"/>
        /// </remarks>
        public Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync()
        {
            return EntityContainer.StartRebuildingBackupInfoListAsync();
        }
    }
}
