/*
 * Holds one reference per service interface for a single system context, as plain get/set
 * properties with no change notification, validation or lazy creation. Every slot starts null and
 * stays null until a caller assigns it; SystemContext, shown below, creates an empty instance in
 * its constructor and fills all eleven slots in GenerateServicesCache, so reads made before that
 * call return null.
 */
using Interfaces.DataContainers.Others;
using Interfaces.Services;

namespace ManagersUtils
{
    public class ServicesCache : IServicesCache
    {
        /// <summary>
        /// Backing field for the system service; null until assigned, and the setter stores
        /// whatever is passed, null included.
        /// </summary>
        private ISystemService _SystemService;
        public ISystemService SystemService
        {
            get { return _SystemService; }
            set { _SystemService = value; }
        }

        private ISystemCountersService _SystemCountersService;
        public ISystemCountersService SystemCountersService
        {
            get { return _SystemCountersService; }
            set { _SystemCountersService = value; }
        }

        private IMechanicalPositionsService _MechanicalPositionsService;
        public IMechanicalPositionsService MechanicalPositionsService
        {
            get { return _MechanicalPositionsService; }
            set { _MechanicalPositionsService = value; }
        }

        private ICylindersService _CylindersService;
        public ICylindersService CylindersService
        {
            get { return _CylindersService; }
            set { _CylindersService = value; }
        }

        private IMechanicalKeysService _MechanicalKeysService;
        public IMechanicalKeysService MechanicalKeysService
        {
            get { return _MechanicalKeysService; }
            set { _MechanicalKeysService = value; }
        }

        private IKeyGroupsService _KeyGroupsService;
        public IKeyGroupsService KeyGroupsService
        {
            get { return _KeyGroupsService; }
            set { _KeyGroupsService = value; }
        }

        /// <summary>
        /// The electronic key service is held apart from the mechanical key service above, so code
        /// can reach either kind of key service without touching the other slot.
        /// </summary>
        private IElectronicKeysService _ElectronicKeysService;
        public IElectronicKeysService ElectronicKeysService
        {
            get { return _ElectronicKeysService; }
            set { _ElectronicKeysService = value; }
        }

        /// <summary>
        /// Remote and local PD services occupy separate slots; each setter replaces only its own
        /// reference, so reassigning one leaves every other slot untouched.
        /// </summary>
        private IRemotePDsService _RemotePDsService;
        public IRemotePDsService RemotePDsService
        {
            get { return _RemotePDsService; }
            set { _RemotePDsService = value; }
        }

        private ILocalPDsService _LocalPDsService;
        public ILocalPDsService LocalPDsService
        {
            get { return _LocalPDsService; }
            set { _LocalPDsService = value; }
        }

        private ICKeysService _CKeysService;
        public ICKeysService CKeysService
        {
            get { return _CKeysService; }
            set { _CKeysService = value; }
        }

        /// <summary>
        /// Last of the eleven slots, filled by the final assignment in
        /// SystemContext.GenerateServicesCache.
        /// </summary>
        private IKeyAccessesService _KeyAccessesService;
        public IKeyAccessesService KeyAccessesService
        {
            get { return _KeyAccessesService; }
            set { _KeyAccessesService = value; }
        }

    }
}
