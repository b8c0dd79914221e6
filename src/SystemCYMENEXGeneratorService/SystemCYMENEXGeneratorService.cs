/*
 * Exposes get, set, initialize and reset operations on the CYMENEX generator system record by
 * forwarding each public call to an entity container taken from the class factory's data manager.
 * The container and the other factory-derived helpers are resolved lazily and then cached in
 * private fields. Each public method returns the container's task directly, without awaiting it or
 * adding logic.
 */
using System.Threading.Tasks;

using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace SystemCYMENEXGeneratorService
{
    public class SystemCYMENEXGeneratorService
        : ISystemCYMENEXGeneratorService
    {
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ITransceiver _Transceiver;
        private ISystemCYMENEXGeneratorEntityContainer _EntityContainer;

        /// <summary>
        /// Only stores the factory and does no lookups here, so the factory's managers are first
        /// used on the first public call.
        /// </summary>
        public SystemCYMENEXGeneratorService(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
        }

        private IClassFactory ClassFactory => _ClassFactory;
        private ISystemCYMENEXGeneratorEntityContainer EntityContainer
        {
            get
            {
                // The lookup chain runs on the first access and its result is reused afterwards;
                // if it returns null, the next access repeats the lookup.
                if (_EntityContainer == null)
                    _EntityContainer = ClassFactory.Managers
                                                    .DataManager()
                                                    .GetDataContainer<ISystemCYMENEXGeneratorDataContainer>()
                                                    .GetEntityContainer<ISystemCYMENEXGeneratorEntityContainer>();

                return _EntityContainer;
            }
        }
        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                if (_ClassFactoryEntities == null)
                    _ClassFactoryEntities = ClassFactory.Entities;

                return _ClassFactoryEntities;
            }
        }
        private ITransceiver Transceiver
        {
            get
            {
                // Generated on first access of this property only and then cached.
                if (_Transceiver == null)
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();

                return _Transceiver;
            }
        }

        public Task<ISystemCYMENEXGenerator> GetSystemCYMENEXGeneratorAsync()
        { return EntityContainer.GetSystemCYMENEXGeneratorAsync(); }
        /// <summary>
        /// The record version and data pass through unchanged, and the returned integer comes from
        /// the entity container.
        /// </summary>
        public Task<int> SetSystemCYMENEXGenerateAsync(int recordVersion, ISystemCYMENEXGenerator systemCYMENEXGeneratorData)
        { return EntityContainer.SetSystemCYMENEXGenerateAsync(recordVersion, systemCYMENEXGeneratorData); }
        public Task InitializeSystemCYMENEXGeneratorAsync(ISystemCYMENEXGenerator systemCYMENEXGeneratorData)
        { return EntityContainer.InitializeSystemCYMENEXGeneratorAsync(systemCYMENEXGeneratorData); }
        /// <summary>
        /// Returns the container's reset task without awaiting it, like the other forwarding
        /// methods.
        /// </summary>
        public Task ResetSystemCYMENEXGenerator()
        { return EntityContainer.ResetSystemCYMENEXGeneratorAsync(); }
    }
}
