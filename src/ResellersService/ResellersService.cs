/*
 * Gives callers reseller lookups, single-field updates and creation by handing each call to a
 * reseller entity container taken from the class factory's data manager when the service is built.
 * The synchronous lookup reads the container directly, and the async lookup runs that same read on
 * the thread pool. The field update and create calls return the container's own tasks. The class
 * factory is the one source for the container, the entities factory and the transceiver; the last
 * two are built lazily on first access and then cached.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers.EntityContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities;
using Interfaces.Entities.General;
using Interfaces.Services;
using System.Threading.Tasks;

namespace ResellersService
{
    public class ResellersService : IResellersService
    {

        #region Private Fields
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ITransceiver _Transceiver;



        private IResellersEntityContainer _EntityContainer;
        #endregion


        /// <summary>
        /// A null classFactory throws NullReferenceException here, because the container lookup
        /// runs in the constructor.
        /// </summary>
        public ResellersService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // The entity container is resolved once here, so every call on this instance uses the
            // same container.
            _EntityContainer = _ClassFactory.Managers.DataManager().GetDataContainer<IResellersDataContainer>().GetEntityContainer<IResellersEntityContainer>();
        }



        #region Private Properties

        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private IResellersEntityContainer Container
        {
            get
            {
                return _EntityContainer;
            }
        }

        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                // The value is cached only when it is non-null, so a null Entities is looked up
                // again on each access.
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
                // One transceiver is generated per service instance, on first access, and reused
                // afterwards.
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver;
            }
        }
        #endregion

        public Task<IReseller> GetResellerByIDAsync(int idReseller)
        {
            // Task.Run moves the blocking container read off the caller's thread; exceptions from
            // the read surface when the task is awaited.
            return Task.Run(() =>
            {
                return GetResellerByID(idReseller);
            });
        }

        public IReseller GetResellerByID(int idReseller)
        {
            return Container.GetResellerByID(idReseller);
        }

        public Task<int> SetResellerFieldAsync(int idReseller, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "")
        {
            // All arguments, including the empty-string default countryCode, pass through
            // unchanged, and the resulting int comes from the container.
            return Container.SetResellerFieldAsync(idReseller, recordVersion, idField, oldValue, newValue, countryCode);
        }

        public Task CreateResellerAsync(IReseller reseller)
        {
            return Container.CreateResellerAsync(reseller);
        }
    }
}
