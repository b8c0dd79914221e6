/*
 * Turns one configurable base address into the WCF EndpointAddress of each business service
 * contract. BaseAddress stores a string with no checks. Each endpoint getter joins that string to
 * a fixed "<Name>ServiceContract/" segment, parses the result with new Uri and wraps it in an
 * EndpointAddress. Any failure in that chain is caught and rethrown as
 * ServiceContractEndpointNotValidException, which carries a readable contract label and the
 * original exception. The base-address string is the only state the getters share, so it has to be
 * assigned before the first endpoint is read.
 */
using CustomExceptions.Online.ServiceContractEnpointManager;
using Interfaces.Managers.EndpointManagerContracts;
using ServiceContractEndpointManager.Loader;
using System;
using System.ServiceModel;

namespace ServiceContractEndpointManager
{
    /// <summary>
    /// Builds one WCF address per business service by appending "&lt;Name&gt;ServiceContract/" to
    /// BaseAddress. Every getter builds a new EndpointAddress on each read, so a change to
    /// BaseAddress applies to the next read with no cached value to clear.
    /// </summary>
    public class BusinessServicesContractEndpointManager : IBusinessServicesContractEndpointManager, IServiceContractEndPointBaseAddress
    {
        /// <summary>
        /// Constructs with an empty base address; BaseAddress must be assigned before any endpoint
        /// getter can succeed.
        /// </summary>
        public BusinessServicesContractEndpointManager()
        {
        }

        public string BaseAddress
        {
            get
            {
                return this._BaseAddress;
            }
            set
            {
                // Nothing is checked here. A malformed value is stored as it is and is reported
                // only when an endpoint getter is read, and again on every later read until the
                // value is replaced.
                this._BaseAddress = value;
            }
        }

        public EndpointAddress UserAuthenticationEndpoint
        {
            get
            {
                // The try covers both constructors, so a failure in new Uri or in EndpointAddress
                // reaches callers only as ServiceContractEndpointNotValidException. The underlying
                // exception, such as a UriFormatException, is passed along as innerException for
                // diagnosis.
                try
                {
                    // The trailing "/" is part of every service address. A client that appends
                    // operation paths relies on it, so keep it when adding a service.
                    return new EndpointAddress(new Uri($"{_BaseAddress}UserAuthenticationServiceContract/"));
                }
                catch (Exception ex)
                {
                    // The serviceName text is for the error message only. It does not always match
                    // the path segment: "User Authentication" has a space, the path does not.
                    // Changing it has no effect on routing.
                    throw new ServiceContractEndpointNotValidException(contract: "User Authentication", innerException: ex);
                }
            }
        }

        public EndpointAddress UsersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}UsersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Users", innerException: ex); }
            }
        }

        public EndpointAddress InstallationsEndpoint
        {
            get
            {
                try
                {
                    // A base address with no scheme, such as "server/Api/", produces
                    // "server/Api/InstallationsServiceContract/". That is not an absolute URI, so
                    // new Uri throws and the catch rethrows it with the label "Installations".
                    return new EndpointAddress(new Uri($"{_BaseAddress}InstallationsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Installations", innerException: ex); }
            }
        }

        public EndpointAddress ConfigurationEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}ConfigurationServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Configuration", innerException: ex); }
            }
        }

        public EndpointAddress InstallationRightsEndpoint
        {
            get
            {
                try
                {
                    // Each read parses the whole string again. A caller that needs this address
                    // many times can keep the returned EndpointAddress, since the value does not
                    // change until BaseAddress does.
                    return new EndpointAddress(new Uri($"{_BaseAddress}InstallationRightsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "InstallationRights", innerException: ex); }
            }
        }

        public EndpointAddress SetupOptionsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}SetupOptionsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "SetupOptions", innerException: ex); }
            }
        }

        public EndpointAddress CountersEndpoint
        {
            get
            {
                try
                {
                    // The segment text has to match the path the service is exposed under,
                    // character for character, including the "ServiceContract/" suffix. Renaming
                    // the property alone leaves the address unchanged.
                    return new EndpointAddress(new Uri($"{_BaseAddress}CountersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Counters", innerException: ex); }
            }
        }

        public EndpointAddress CompanyCountersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}CompanyCountersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "CompanyCounters", innerException: ex); }
            }
        }

        public EndpointAddress CustomersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}CustomersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Customers", innerException: ex); }
            }
        }

        public EndpointAddress EncryptionKeysEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}EncryptionKeysServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Encryption Keys", innerException: ex); }
            }
        }

        public EndpointAddress SystemsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}SystemsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Systems", innerException: ex); }
            }
        }

        public EndpointAddress BrandingCodesEndpoint
        {
            get
            {
                try
                {
                    // The contract label given to the exception affects only its message. The
                    // address is built from the interpolated string alone.
                    return new EndpointAddress(new Uri($"{_BaseAddress}BrandingCodesServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "BrandingCodes", innerException: ex); }
            }
        }

        public EndpointAddress DefaultSelectionsEndpoint
        {
            get
            {
                try
                {
                    // An empty BaseAddress reduces the string to
                    // "DefaultSelectionsServiceContract/". That is relative, so this getter throws
                    // instead of returning a partial address.
                    return new EndpointAddress(new Uri($"{_BaseAddress}DefaultSelectionsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Default Selections", innerException: ex); }
            }
        }

        public EndpointAddress PickedFieldsEndpoint
        {
            get
            {
                try
                {
                    // The path segment is spelled "Pickedfields" with a lower-case "f", unlike the
                    // property name. It must match the service's published path exactly, so do not
                    // change the case to match the property.
                    return new EndpointAddress(new Uri($"{_BaseAddress}PickedfieldsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Pickedfields", innerException: ex); }
            }
        }

        public EndpointAddress AAKeysEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}AAKeysServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "AAKeys", innerException: ex); }
            }
        }

        public EndpointAddress ResellersEndpoint
        {
            get
            {
                try
                {
                    // A new service follows this same shape: build the string, parse it, wrap it,
                    // and in the catch pass the service's label. Every getter then fails with the
                    // same exception type.
                    return new EndpointAddress(new Uri($"{_BaseAddress}ResellersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Resellers", innerException: ex); }
            }
        }

        public EndpointAddress DownloadersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}DownloadersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Downloaders", innerException: ex); }
            }
        }

        public EndpointAddress BootloadersEndpoint
        {
            get
            {
                try
                {
                    // The getters do not depend on each other or on the order they are read in.
                    // Any one of them can be read first once BaseAddress holds a valid absolute
                    // prefix.
                    return new EndpointAddress(new Uri($"{_BaseAddress}BootloadersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Bootloaders", innerException: ex); }
            }
        }

        public EndpointAddress InstallationCountersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}InstallationCountersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "InstallationCounters", innerException: ex); }
            }
        }

        public EndpointAddress FirmwaresEndpoint
        {
            get
            {
                try
                {
                    // Reading this getter has no side effects. A failed read leaves BaseAddress
                    // and every other getter as they were.
                    return new EndpointAddress(new Uri($"{_BaseAddress}FirmwaresServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Firmwares", innerException: ex); }
            }
        }

        public EndpointAddress ElectronicProductsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}ElectronicProductsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "ElectronicProducts", innerException: ex); }
            }
        }

        public EndpointAddress ElectronicKeysEndpoint
        {
            get
            {
                try
                {
                    // The label "Electronic Keys" contains a space, while the path segment
                    // "ElectronicKeysServiceContract/" does not. The two are independent strings.
                    return new EndpointAddress(new Uri($"{_BaseAddress}ElectronicKeysServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Electronic Keys", innerException: ex); }
            }
        }

        public EndpointAddress KeyGroupsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}KeyGroupsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Key Groups", innerException: ex); }
            }
        }

        public EndpointAddress CylindersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}CylindersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Cylinders", innerException: ex); }
            }
        }

        public EndpointAddress CylinderGroupsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}CylinderGroupsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "CylinderGroups", innerException: ex); }
            }
        }

        public EndpointAddress CKeysEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}CKeysServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "CKeys", innerException: ex); }
            }
        }

        public EndpointAddress MechanicalPositionsEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}MechanicalPositionsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "MechanicalPositions", innerException: ex); }
            }
        }

        public EndpointAddress MulticommandEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}MulticommandServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Multicommand", innerException: ex); }
            }
        }

        public EndpointAddress TestEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}TestServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Test", innerException: ex); }
            }
        }

        public EndpointAddress OthersEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}OthersServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Others", innerException: ex); }
            }
        }

        public EndpointAddress CryptoEndpoint
        {
            get
            {
                try
                {
                    // The catch takes every exception type, so a failure thrown by the
                    // EndpointAddress constructor is reported under the same label as a URI parse
                    // failure.
                    return new EndpointAddress(new Uri($"{_BaseAddress}CryptoServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Crypto", innerException: ex); }
            }
        }

        public EndpointAddress KeyAccessesEndpoint
        {
            get
            {
                try
                {
                    // Whatever base is set, the result always ends in
                    // "KeyAccessesServiceContract/". Only the part before the segment can vary.
                    return new EndpointAddress(new Uri($"{_BaseAddress}KeyAccessesServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "KeyAccesses", innerException: ex); }
            }
        }

        public EndpointAddress StatisticsEndpoint
        {
            get
            {
                try
                {
                    // Produces the same string as the interpolated form used by the other getters:
                    // base address followed by "StatisticsServiceContract/".
                    return new EndpointAddress(new Uri(string.Format("{0}StatisticsServiceContract/", _BaseAddress)));
                }
                catch (Exception ex)
                {
                    // The original exception type is replaced here. A caller that catches
                    // UriFormatException directly will not see it and has to inspect the inner
                    // exception of the wrapper.
                    throw new ServiceContractEndpointNotValidException(contract: "Statistics", innerException: ex);
                }
            }
        }

        /// <summary>
        /// Named "EndPoint" with a capital P, unlike the earlier getters. The property name has to
        /// match the interface member, so renaming it here alone would break the interface
        /// implementation.
        /// </summary>
        public EndpointAddress PublishingEndPoint
        {
            get
            {
                try
                {
                    // Built exactly like the earlier getters. Only the property's spelling
                    // differs, as the summary above explains.
                    return new EndpointAddress(new Uri($"{_BaseAddress}PublishingServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Publishing", innerException: ex); }
            }
        }

        public EndpointAddress MaintenanceEndPoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri($"{_BaseAddress}MaintenanceServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Maintenance", innerException: ex); }
            }
        }

        public EndpointAddress WipeEndPoint
        {
            get
            {
                try
                {
                    // The label "Wipe" appears only in the exception message. It is not a check on
                    // the caller or on the operation.
                    return new EndpointAddress(new Uri($"{_BaseAddress}WipeServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Wipe", innerException: ex); }
            }
        }

        public EndpointAddress BackupsEndPoint
        {
            get
            {
                try
                {
                    // If BaseAddress is reassigned between two reads, the two reads return
                    // addresses with different prefixes. An EndpointAddress that was already
                    // returned keeps the old one.
                    return new EndpointAddress(new Uri($"{_BaseAddress}BackupsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Backups", innerException: ex); }
            }
        }

        public EndpointAddress RemotePDsEndPoint
        {
            get
            {
                try
                {
                    // The segment is used exactly as written here, including its capitals, so it
                    // must match the service's path as published.
                    return new EndpointAddress(new Uri($"{_BaseAddress}RemotePDsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "RemotePDs", innerException: ex); }
            }
        }

        public EndpointAddress DiagnosticsEndPoint
        {
            get
            {
                try
                {
                    // The field is read once per call and no lock is taken. A concurrent
                    // assignment to BaseAddress applies from the next read that sees it.
                    return new EndpointAddress(new Uri($"{_BaseAddress}DiagnosticsServiceContract/"));
                }
                catch (Exception ex) { throw new ServiceContractEndpointNotValidException(contract: "Diagnostics", innerException: ex); }
            }
        }

        /// <summary>
        /// Starts empty, so until BaseAddress is set every getter builds a relative string such as
        /// "UsersServiceContract/". new Uri rejects that, and the getter throws
        /// ServiceContractEndpointNotValidException. A null assigned to BaseAddress interpolates as
        /// empty and fails the same way.
        /// </summary>
        private string _BaseAddress = "";
        
    }
}
