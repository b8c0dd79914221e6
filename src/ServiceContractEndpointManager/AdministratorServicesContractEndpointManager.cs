/*
 * Turns one shared base address into WCF endpoint addresses for the administrator services, one
 * address per getter. Each getter appends a fixed relative path to whatever BaseAddress holds at
 * the moment of the call and builds a fresh EndpointAddress. Nothing is cached, so a changed base
 * takes effect on the next read. BaseAddress must therefore be set, ending with a slash, before
 * any endpoint is read. Any failure while building the Uri or the address comes out as
 * ServiceContractEndpointNotValidException, which receives a text label for the endpoint and the
 * caught exception.
 */
using System;
using System.ServiceModel;
using CustomExceptions.Online.ServiceContractEnpointManager;
using Interfaces.Managers.EndpointManagerContracts;

namespace ServiceContractEndpointManager
{
    public class AdministratorServicesContractEndpointManager : IAdministratorServicesContractEndpointManager, IServiceContractEndPointBaseAddress
    {
        private const string _ADMINISTRATORS_USERS_SERVICE_CONTRACT_PATH = "AdministratorUsersServiceContract/";
        private const string _ADMINISTRATORS_INSTALLATIONS_SERVICE_CONTRACT_PATH = "AdministratorInstallationsServiceContract/";
        private const string _ADMINISTRATORS_COUNTERS_SERVICE_CONTRACT_PATH = "AdministratorCountersServiceContract/";
        private const string _ADMINISTRATORS_COMPANY_COUNTERS_SERVICE_CONTRACT_PATH = "AdministratorCompanyCountersServiceContract/";
        private const string _ADMINISTRATOR_SYSTEM_SERVICE_CONTRACT_PATH = "AdministratorSystemsServiceContract/";
        private const string _ADMINISTRATOR_CONFIGURATION_SERVICE_CONTRACT_PATH = "AdministratorConfigurationServiceContract/";
        private const string _ADMINISTRATOR_INSTALLATION_RIGHT_SERVICE_CONTRACT_PATH = "AdministratorInstallationRightsServiceContract/";
        private const string _ADMINISTRATORS_AAKEYS_SERVICE_CONTRACT_PATH = "AdministratorAAKeysServiceContract/";
        private const string _ADMINISTRATORS_RESELLER_SERVICE_CONTRACT_PATH = "AdministratorResellerServiceContract/";
        private const string _ADMINISTRATORS_DOWNLOADERS_SERVICE_CONTRACT_PATH = "AdministratorDownloadersServiceContract/";
        private const string _ADMINISTRATORS_BOOTLOADERS_SERVICE_CONTRACT_PATH = "AdministratorBootloadersServiceContract/";
        private const string _ADMINISTRATORS_SYSTEM_CYMENEX_GENERATOR_SERVICE_CONTRACT_PATH = "AdministratorSystemCYMENEXGeneratorServiceContract/";
        private const string _ADMINISTRATORS_INSTALLATION_COUNTERS_SERVICE_CONTRACT_PATH = "AdministratorInstallationCountersServiceContract/";
        private const string _ADMINISTRATOR_FIRMWARES_SERVICE_CONTRACT_PATH = "AdministratorFirmwaresServiceContract/";
        private const string _ADMINISTRATOR_ELECTRONIC_PRODUCTS_SERVICE_CONTRACT_PATH = "AdministratorElectronicProductsServiceContract/";
        private const string _ADMINISTRATOR_AUDIT_EVENTS_SERVICE_CONTRACT_PATH = "AdministratorAuditEventsServiceContract/";
        private const string _ADMINISTRATORS_MULTICOMMAND_SERVICE_CONTRACT_PATH = "AdministratorMulticommandServiceContract/";
        private const string _ADMINISTRATORS_CUSTOMTASKS_SERVICE_CONTRACT_PATH = "AdministratorCustomTasksServiceContract/";

        /// <summary>
        /// Starts empty. While it stays empty, every getter passes a bare relative path such as
        /// 'AdministratorUsersServiceContract/' to new Uri(string). That constructor rejects
        /// relative strings with UriFormatException, so the getter throws the custom exception
        /// instead.
        /// </summary>
        string _BaseAddress = "";

        public string BaseAddress
        {
            get
            {
                return _BaseAddress;
            }

            set
            {
                _BaseAddress = value;
            }
        }

        /// <summary>
        /// Built anew on each read from the current BaseAddress. The Uri constructor parses the
        /// joined string and EndpointAddress wraps the result.
        /// </summary>
        public EndpointAddress UsersEndpoint
        {
            get
            {
                // The catch takes every exception type. A null base concatenates as empty text and
                // leaves a relative path, so it fails the same way as an empty or malformed base.
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_USERS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    // The first argument is only a text label for the endpoint that failed. The
                    // caught exception goes along as the second argument.
                    throw new ServiceContractEndpointNotValidException("Adminsitrator Users", e);
                }
            }
        }


        /// <summary>
        /// Same pattern as UsersEndpoint, joined with the installations path instead.
        /// </summary>
        public EndpointAddress InstallationsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_INSTALLATIONS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Installations", e);
                }
            }
        }


        /// <summary>
        /// Reads the same base as every other getter, so all administrator endpoints share one host
        /// and root, differing only in the last path segment.
        /// </summary>
        public EndpointAddress CountersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_COUNTERS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Counters", e);
                }
            }
        }

        /// <summary>
        /// Company counters and plain counters use separate path constants, so these two endpoints
        /// never resolve to the same URL.
        /// </summary>
        public EndpointAddress CompanyCountersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_COMPANY_COUNTERS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Company Counters", e);
                }
            }
        }

        /// <summary>
        /// The URL segment is 'AdministratorSystemsServiceContract/', taken from the constant and
        /// not from the property name.
        /// </summary>
        public EndpointAddress SystemsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATOR_SYSTEM_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Systems", e);
                }
            }
        }

        /// <summary>
        /// A failure here is labelled 'Administrator Configuration', which lets callers tell it
        /// apart from the other administrator endpoints.
        /// </summary>
        public EndpointAddress ConfigurationEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATOR_CONFIGURATION_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Configuration", e);
                }
            }
        }


        /// <summary>
        /// The path is 'AdministratorInstallationRightsServiceContract/', with plural Rights,
        /// although the constant's name is singular.
        /// </summary>
        public EndpointAddress InstallationRightsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATOR_INSTALLATION_RIGHT_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Installation Rights", e);
                }
            }
        }



        /// <summary>
        /// The label passed on failure is 'Administrator AAKeys'. The URL uses the constant's path
        /// exactly as written.
        /// </summary>
        public EndpointAddress AAKeysEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_AAKEYS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator AAKeys", e);
                }
            }
        }

        /// <summary>
        /// The property name is plural, but the joined URL uses the singular segment
        /// 'AdministratorResellerServiceContract/' from its constant.
        /// </summary>
        public EndpointAddress ResellersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_RESELLER_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Resellers", e);
                }
            }
        }

        /// <summary>
        /// Each read re-parses the joined string, so a bad base is reported again on every access
        /// rather than only once.
        /// </summary>
        public EndpointAddress DownloadersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_DOWNLOADERS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Downloaders", e);
                }
            }
        }

        /// <summary>
        /// Same concatenate, parse and wrap sequence, using the bootloaders path.
        /// </summary>
        public EndpointAddress BootloadersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_BOOTLOADERS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Bootloaders", e);
                }
            }
        }


        /// <summary>
        /// Uri normalises the case of the scheme and host but keeps the case of the path, so the
        /// mixed-case segment reaches the endpoint as written.
        /// </summary>
        public EndpointAddress SystemCYMENEXGeneratorEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_SYSTEM_CYMENEX_GENERATOR_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator SystemCYMENEXGenerator", e);
                }
            }
        }

        /// <summary>
        /// Installation counters have their own path, distinct from both the counters path and the
        /// company counters path.
        /// </summary>
        public EndpointAddress InstallationCountersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_INSTALLATION_COUNTERS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Installation Counters", e);
                }
            }
        }

        /// <summary>
        /// The path constant here uses the singular 'ADMINISTRATOR' prefix in its name. Only its
        /// text value matters for the URL.
        /// </summary>
        public EndpointAddress FirmwaresEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATOR_FIRMWARES_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Firmwares", e);
                }
            }
        }

        /// <summary>
        /// On failure, the label is 'Administrator ElectronicProducts'.
        /// </summary>
        public EndpointAddress ElectronicProductsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATOR_ELECTRONIC_PRODUCTS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator ElectronicProducts", e);
                }
            }
        }

		/// <summary>
		/// Same pattern, joined with the audit events path.
		/// </summary>
		public EndpointAddress AuditEventsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATOR_AUDIT_EVENTS_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator AuditEvents", e);
                }
            }
        }

        /// <summary>
        /// Same pattern, joined with the multicommand path.
        /// </summary>
        public EndpointAddress MulticommandEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_MULTICOMMAND_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Administrator Multicommand", e);
                }
            }
        }

        /// <summary>
        /// The last administrator endpoint. It follows the same rule that BaseAddress must already
        /// end in '/'.
        /// </summary>
        public EndpointAddress CustomTasksEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ADMINISTRATORS_CUSTOMTASKS_SERVICE_CONTRACT_PATH));
                }
                catch(Exception e)
                {
                    // Unlike the other getters, the label here is the property name rather than an
                    // 'Administrator ...' phrase.
                    throw new ServiceContractEndpointNotValidException("CustomTasksEndpoint", e);
                }
            }
        }
    }
}
