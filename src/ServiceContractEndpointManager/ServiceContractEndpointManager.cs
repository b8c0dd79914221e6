/*
 * Reads base addresses from an XML file in the execution folder and passes them to four endpoint
 * managers, one per service group, which are created up front with empty bases. Each of the four
 * public group getters triggers a load on first access, so callers receive managers whose
 * BaseAddress has already been filled from the file. Loading deserialises the whole file into
 * ServiceEndpointLoaderInfo, then copies into each group the base address of the first matching
 * entry. Each stage rethrows its own custom exception: locating the file, parsing it, and
 * assigning an address.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using CustomExceptions.Online.ServiceContractEnpointManager;
using Interfaces.ClassFactory;
using Interfaces.IO;
using Interfaces.Managers;
using Interfaces.Managers.EndpointManagerContracts;
using ServiceContractEndpointManager.Loader;

namespace ServiceContractEndpointManager
{
    /*
      Este gestor de configuraciones carga un fichero de configuración XML.
      */

    public class ServiceContractEndpointManager : IServiceContractEndpointManager
    {
        private const string _CONTRACT_FILENAME = "ServicesEndpoints.xml";

        private IClassFactory _ClassFactory;

        /// <summary>
        /// Guards the lazy load. SetupEndpointBaseAddress sets it true as soon as any group
        /// receives an address. While it is false, every group getter reloads the file.
        /// </summary>
        private bool _Loaded = false;

        private IBusinessServicesContractEndpointManager _BusinessServices;
        private IAdministratorServicesContractEndpointManager _AdministratorServices;
        private ISecurityTokenServicesContractEndpointManager _SecurityTokenServices;
        private IEnrolmentServicesContractEndpointManager _EnrolmentServices;

        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        public ServiceContractEndpointManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;

            _BusinessServices = new BusinessServicesContractEndpointManager();
            _AdministratorServices = new AdministratorServicesContractEndpointManager();
            _SecurityTokenServices = new SecurityTokenServicesContractEndpointManager();
            _EnrolmentServices = new EnrolmentServicesContractEndpointManager();
        }

        /// <summary>
        /// Public, so it can also be called directly. Each call re-reads the file and overwrites
        /// the base addresses of groups that have an entry, leaving the other groups unchanged.
        /// </summary>
        public void LoadBaseAddresses()
        {
            XmlSerializer serializer = null;
            IFile file = null;

            ServiceEndpointLoaderInfo data = null;

            try
            {
                try
                {
                    serializer = new XmlSerializer(typeof(ServiceEndpointLoaderInfo));
                    // Serializer construction and the file lookup share this catch, so a failure
                    // in either one is reported as the file not being found.
                    file = ClassFactory.General.IO.GenerateStorage().GetExecutionFolder().GetFile(_CONTRACT_FILENAME);
                }
                catch(Exception e)
                {
                    throw new ServiceContractEndpointFileNotFoundException(e);
                }

                try
                {
                    // Parse errors are reported with the inner exception's message. These include
                    // a document whose root element does not match ServiceEndpointLoaderInfo.
                    data = (ServiceEndpointLoaderInfo)serializer.Deserialize(file.GetStream());
                }
                catch(Exception e)
                {
                    throw new ServiceContractEndpointFileParseException(e.Message, e);
                }

                // Order affects _Loaded. It is set by the first group that finds an entry, even if
                // a later group then throws.
                SetupEndpointBaseAddress(ServiceEndpointServiceType.Business, _BusinessServices, data);
                SetupEndpointBaseAddress(ServiceEndpointServiceType.Administrator, _AdministratorServices, data);
                SetupEndpointBaseAddress(ServiceEndpointServiceType.SecurityToken, _SecurityTokenServices, data);
                SetupEndpointBaseAddress(ServiceEndpointServiceType.Enrolment, _EnrolmentServices, data);
            }
            finally
            {
                // Runs on success and on every failure path. file is null only when the serializer
                // or the lookup threw.
                if (file != null)
                {
                    file.Dispose();
                }
            }
        }

        public IBusinessServicesContractEndpointManager BusinessServices
        {
            get
            {
                LoadBaseAddressesIfNeeded();
                return _BusinessServices;
            }
        }

        public IAdministratorServicesContractEndpointManager AdministratorServices
        {
            get
            {
                LoadBaseAddressesIfNeeded();
                return _AdministratorServices;
            }
        }


        public ISecurityTokenServicesContractEndpointManager SecurityTokenServices
        {
            get
            {
                LoadBaseAddressesIfNeeded();
                return _SecurityTokenServices;
            }
        }


        public IEnrolmentServicesContractEndpointManager EnrolmentServices
        {
            get
            {
                LoadBaseAddressesIfNeeded();
                return _EnrolmentServices;
            }
        }

        private void LoadBaseAddressesIfNeeded()
        {
            if (!_Loaded)
            {
                LoadBaseAddresses();
                // Reached only when LoadBaseAddresses returns. If that call throws, _Loaded keeps
                // the value SetupEndpointBaseAddress left, and a false value makes the next getter
                // call try again.
                _Loaded = true;
            }
        }

        private void SetupEndpointBaseAddress(
            ServiceEndpointServiceType serviceType,
            IServiceContractEndPointBaseAddress baseAddressManager, 
            ServiceEndpointLoaderInfo data
        ){
            try
            {
                var services = data.Services.Where(service => service.EndpointServiceType == serviceType);
                if (services == null)
                {
                    return;
                }

                if (!services.Any())
                {
                    return;
                }

                var firstService = services.First();
                if (firstService == null)
                {
                    return;
                }

                // The address is copied unchanged, so the file must supply the trailing slash that
                // the endpoint getters rely on.
                baseAddressManager.BaseAddress = firstService.BaseAddress;

                _Loaded = true;
            }
            catch(Exception e)
            {
                // Any exception in the block is rethrown as this exception. This includes a null
                // data.Services, which makes Where throw ArgumentNullException.
                throw new ServiceContractEndpointSetBaseAddressException(e);
            }
        }
    }
}
