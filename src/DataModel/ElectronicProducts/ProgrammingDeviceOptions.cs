using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CLIQAPI.Types.PD;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Dialogs;
using Interfaces.Entities.Base;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Strings;
using Utilities;
using static Strings.StringHelper.StringGroups;

namespace DataModel.ElectronicProducts
{
    /// <summary>
    /// ProgrammingDeviceOptions entity.
    /// </summary>
    public class ProgrammingDeviceOptions : PropertyChangedNotifierSource, IEntitySimpleIdentifiable, IProgrammingDeviceOptions
    {
        #region Private members

        /// <summary>
        /// PD version (0 - Unknown, 1 - Legacy with time option, 2 - Non legacy)
        /// </summary>
        private byte _PDVersion;

        /// <summary>
        /// ID of this entity.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Stores PD's current date and time.
        /// </summary>
        private DateTime _PDDateTime;

        /// <summary>
        /// The local PD read options.
        /// </summary>
        private CLIQAPILocalPDReadOptions _CLIQAPILocalPDReadOptions;

        /// <summary>
        /// Communications speed.
        /// </summary>
        private int _CommSpeed;

        /// <summary>
        /// Communications port.
        /// </summary>
        private int _CommPort;

        /// <summary>
        /// Reference to the class factory.
        /// </summary>
        private static IClassFactory _ClassFactory;

        /// <summary>
        /// Reference to the service manager.
        /// </summary>
        private static IServiceManager _ServiceManager;

        /// <summary>
        /// Reference to the installation manager service.
        /// </summary>
        private static IInstallationService _InstallationService;

        /// <summary>
        /// Reference to the class factory for entities.
        /// </summary>
        private static IClassFactoryEntities _ClassFactoryEntities;

        /// <summary>
        /// Reference to the error service.
        /// </summary>
        private static IErrorService _ErrorService;

        /// <summary>
        /// Reference to the busy dialog.
        /// </summary>
        private IBusyDialog _BusyDialog;

        /// <summary>
        /// Set to true, when the options are successfully read from the PD.
        /// </summary>
        private bool _Readed;

        #region Variables for Installation listener.

        /// <summary>
        /// Reference to the installation if it is valid.
        /// </summary>
        private int _Ref_IDInstallation;

        /// <summary>
        /// Reference to the installation.
        /// </summary>
        private IInstallation _Installation;

        #endregion Variables for Installation listener.

        /// <summary>
        /// Reference to the application context service.
        /// </summary>
        private IApplicationContextService _ApplicationContextService;

        /// <summary>
        /// Reference to the CLiQAPI service.
        /// </summary>
        private ICLIQAPIService _CLIQAPIService;

        /// <summary>
        /// Reference to the Message dialog.
        /// </summary>
        private IMessageDialog _MessageDialog;

        #endregion Private members

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the ProgrammingDeviceOptions entity.
        /// This also uses a local class factory reference instead of getting the class factory reference from the class factory service.
        /// This constructor is used when constructing new ProgrammingDeviceOptions entity instance before the class factory service has been initialized.
        /// </summary>
        /// <param name="classFactory"> A reference to the class factory. </param>
        public ProgrammingDeviceOptions(IClassFactory classFactory)
        {
            // Stores into a static field, so this factory becomes the one every instance and every
            // static service getter below uses.
            _ClassFactory = classFactory;
        }

        /// <summary>
        /// Constructs a new instance of the ProgrammingDeviceOptions entity.
        /// </summary>
        public ProgrammingDeviceOptions()
        {
        }

        #endregion Constructors

        #region Public members

        /// <summary>
        /// The CliQ API local PD read options.
        /// </summary>
        public CLIQAPILocalPDReadOptions CLIQAPILocalPDReadOptions
        {
            get
            {
                // Created on first read, so Clone and CopyTo can call Clone() on it even when
                // nothing was ever read or assigned.
                if (_CLIQAPILocalPDReadOptions == null)
                {
                    _CLIQAPILocalPDReadOptions = new CLIQAPILocalPDReadOptions();

                }

                return _CLIQAPILocalPDReadOptions;

            }

            set
            {
                _CLIQAPILocalPDReadOptions = value;
            }
        }

        /// <summary>
        /// PD version.
        /// </summary>
        public byte PDVersion
        {
            get
            {
                // Holds 0 until ReadPD has read the device; only a value of 1 makes ReadPD also
                // read the device clock.
                return _PDVersion;
            }

            set
            {
                _PDVersion = value;
            }
        }

        /// <summary>
        /// True when it has been successfully read keys.
        /// </summary>
        public bool Readed
        {
            get
            {
                // ReadPD only talks to the device while this is false.
                return _Readed;
            }

            set
            {
                _Readed = value;
            }
        }

        /// <summary>
        /// Communications port.
        /// </summary>
        public int CommPort
        {
            get { return _CommPort; }
            set { _CommPort = value; }
        }

        /// <summary>
        /// Communications speed.
        /// </summary>
        public int CommSpeed
        {
            get { return _CommSpeed; }
            set { _CommSpeed = value; }
        }

        /// <summary>
        /// ID of the entity.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Reference to the class factory.
        /// </summary>
        public static IClassFactory ClassFactory
        {
            // Static, so setting it changes the factory for all instances at once. The lazy static
            // references below keep whatever they first got from it.
            get { return _ClassFactory; }
            set { _ClassFactory = value; }
        }

        /// <summary>
        /// Stores the PD current time.
        /// </summary>
        public DateTime PDDateTime
        {
            get
            {
                // Only updated by ReadPD when PDVersion is 1. For other versions it keeps its
                // earlier or default value.
                return _PDDateTime;
            }

            set
            {
                _PDDateTime = value;
            }
        }


        #endregion Public members

        #region Private members

        /// <summary>
        /// Gets a reference to the Message dialog.
        /// </summary>
        private IMessageDialog MessageDialog
        {
            get
            {
                if (_MessageDialog == null)
                {
                    // Created on first use and then reused by this instance.
                    _MessageDialog = ClassFactory.Dialogs.GenerateMessageDialog();
                }
                return _MessageDialog;
            }
        }

        /// <summary>
        /// Gets a reference to the CLiQAPI service.
        /// </summary>
        private ICLIQAPIService CLIQAPIService
        {
            get
            {
                if (_CLIQAPIService == null)
                {
                    // Goes through ClassFactory directly instead of the cached static
                    // ServiceManager.
                    _CLIQAPIService = ClassFactory.Managers.ServiceManager().GetService<ICLIQAPIService>();
                }
                return _CLIQAPIService;
            }
        }

        /// <summary>
        /// Gets a reference to the application context service.
        /// </summary>
        private IApplicationContextService ApplicationContextService
        {
            get
            {
                if (_ApplicationContextService == null)
                {
                    _ApplicationContextService = ServiceManager.GetService<IApplicationContextService>();
                }
                return _ApplicationContextService;
            }
        }

        /// <summary>
        /// Gets a reference to the busy dialog.
        /// </summary>
        private IBusyDialog BusyDialog
        {
            get
            {
                if (_BusyDialog == null)
                {
                    _BusyDialog = ClassFactory.Dialogs.GenerateBusyDialog();
                }
                return _BusyDialog;
            }
        }


        /// <summary>
        /// Gets a reference to the error service.
        /// </summary>
        private static IErrorService ErrorService
        {
            get
            {
                if (_ErrorService == null)
                {
                    _ErrorService = ServiceManager.GetService<IErrorService>();
                }

                return _ErrorService;
            }
        }

        /// <summary>
        /// Gets a reference to the service manager.
        /// </summary>
        private static IServiceManager ServiceManager
        {
            get
            {
                if (_ServiceManager == null)
                {
                    // Cached in a static field on first use, so every instance shares the manager
                    // taken from the ClassFactory set at that moment.
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }

                return _ServiceManager;
            }
        }

        /// <summary>
        /// Gets a reference to the class factory for entities.
        /// </summary>
        private static IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                if (_ClassFactoryEntities == null)
                {
                    _ClassFactoryEntities = ClassFactory.Entities;
                }
                return _ClassFactoryEntities;
            }
        }

        /// <summary>
        /// Gets a reference to the installation service.
        /// </summary>
        private static IInstallationService InstallationService
        {
            get
            {
                if (_InstallationService == null)
                {
                    _InstallationService = ServiceManager.GetService<IInstallationService>();
                }

                return _InstallationService;
            }
        }



        /// <summary>
        /// Referrence to IDInstallation.
        /// </summary>
        public int Ref_IDInstallation
        {
            set
            {
                // Clears the cached installation and raises "Installation" so the next read looks
                // it up again for the new ID.
                _Ref_IDInstallation = value;
                _Installation = null;
                Changed("Installation");
            }

        }

        /// <summary>
        /// Gets the valid Installation.
        /// </summary>
        public IInstallation Installation
        {
            get
            {
                // An ID of 0 means no installation, so the getter returns whatever is cached and
                // does no lookup.
                if (_Ref_IDInstallation != 0)
                {
                    // Runs InstallationFinder only while the cache is null. LazyInitializer throws
                    // InvalidOperationException if the finder returns null.
                    LazyInitializer.EnsureInitialized(ref _Installation, InstallationFinder);
                }
                return _Installation;
            }
        }

        #endregion Private members

        #region IEntitySimpleIdentifiable

        event PropertyChangedEventHandler IProgrammingDeviceOptions.OnChanged
        {
            // Forwards the interface event to PropertyChanged, so both carry the same
            // notifications, including "Installation".
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        #endregion

        #region IClonaeble interface implementation.

        /// <summary>
        /// Makes a deep copy of this entity.
        /// </summary>
        /// <returns> Returns a deep copy of this program entity. </returns>
        public IProgrammingDeviceOptions Clone()
        {
            IProgrammingDeviceOptions TempProgrammingDeviceOptions = new ProgrammingDeviceOptions();

            // Copies the installation by ID rather than by reference. The clone resolves its own
            // instance lazily, and 0 leaves it without one.
            if (Installation != null)
            {
                TempProgrammingDeviceOptions.Ref_IDInstallation = Installation.ID;
            }
            else
            {
                TempProgrammingDeviceOptions.Ref_IDInstallation = 0;
            }

            TempProgrammingDeviceOptions.PDDateTime = PDDateTime;
            TempProgrammingDeviceOptions.PDVersion = PDVersion;
            TempProgrammingDeviceOptions.ID = ID;
            TempProgrammingDeviceOptions.CommPort = CommPort;
            TempProgrammingDeviceOptions.CommSpeed = CommSpeed;
            TempProgrammingDeviceOptions.Readed = Readed;
            // The read options are cloned, so later changes to the copy's options do not reach
            // this instance.
            TempProgrammingDeviceOptions.CLIQAPILocalPDReadOptions = CLIQAPILocalPDReadOptions.Clone();


            return TempProgrammingDeviceOptions;
        }

        #endregion

        #region IClonaeble string implementation.

        /// <summary>
        /// Copies this IProgrammingDeviceOptionsinstance to <paramref name="target"/>.
        /// </summary>
        /// <param name="target"> The target IProgrammingDeviceOptions instance. </param>
        public void CopyTo(IProgrammingDeviceOptions target)
        {
            //Copy settings.
            if (Installation != null)
            {
                // Assigning Ref_IDInstallation on the target also resets its cached installation
                // and raises its change notification.
                target.Ref_IDInstallation = Installation.ID;
            }
            else
            {
                target.Ref_IDInstallation = 0;
            }

            target.ID = ID;
            target.CommPort = CommPort;
            target.CommSpeed = CommSpeed;
            target.Readed = Readed;
            // Gives the target its own copy of the read options instead of sharing this instance's
            // object.
            target.CLIQAPILocalPDReadOptions = CLIQAPILocalPDReadOptions.Clone();
            target.PDDateTime = PDDateTime;
            target.PDVersion = PDVersion;
        }
        #endregion

        #region Installation listener.

        /// <summary>
        /// Finds the valid installation.
        /// </summary>
        /// <returns> Ref to the valid installation entity. </returns>
        private IInstallation InstallationFinder()
        {
            // Only called through the Installation getter, after it has checked that the ID is not
            // 0.
            return InstallationService.GetInstallationByID(_Ref_IDInstallation);
        }

        #endregion Installation listener.

        #region Reader programming device.

        /// <summary>
        /// Reads keys from PD
        /// </summary>
        public bool ReadPD()
        {
            // Registers a busy task. The finally block always removes it, on an early return or an
            // exception too.
            Guid _BusyDialogTask = BusyDialog.AddTask(StringGroup_PDSetupCard.CapturingMessage);
            try
            {
                // Nothing is read while Readed is true, and the current value is returned as it
                // is.
                if (!Readed)
                {
                    // The link is checked with the application's local PD settings before they are
                    // copied into this entity.
                    if (CLIQAPIService.CheckCommunication(ApplicationContextService.LocalPDSettings.Port, ApplicationContextService.LocalPDSettings.Speed))
                    {

                        CommPort = ApplicationContextService.LocalPDSettings.Port;
                        CommSpeed = ApplicationContextService.LocalPDSettings.Speed;

                        // The service port settings must be set before the reads below, which go
                        // over that link.
                        CLIQAPIService.SetComPortSettings(CommPort, CommSpeed);

                        // Read into a local first, then cloned into the property after the
                        // installation reference is updated.
                        CLIQAPILocalPDReadOptions _TempCLIQAPILocalPDReadOptions = CLIQAPIService.ReadLocalPDOptions();

                        // With no current installation, the earlier installation reference stays
                        // as it was.
                        if (ApplicationContextService.Installation.CurrentInstallation != null)
                        {
                            Ref_IDInstallation = ApplicationContextService.Installation.CurrentInstallation.ID;
                        }

                        CLIQAPILocalPDReadOptions = _TempCLIQAPILocalPDReadOptions.Clone();

                        PDVersion = CLIQAPIService.ReadLocalPDVersion();

                        // Version 1 devices carry a clock that can be read. Other versions leave
                        // PDDateTime unchanged.
                        if (PDVersion == 1)
                        {
                            PDDateTime = CLIQAPIService.ReadLocalPDTime().DateTime;
                        }

                        // Set before the message is sent, so handlers of
                        // PDSetupOptionsChangedMessage see the options as read.
                        Readed = true;
                        // Removed here so the busy indicator is gone before message handlers run.
                        // The finally block removes it again.
                        BusyDialog.RemoveTask(_BusyDialogTask);

                        ClassFactory.Managers.MessageManager().Process(new MessagesManager.Messages.ElectronicProducts.PDSetupOptionsChangedMessage(this));

                        // Cleared after the message has been handled, so the next ReadPD call
                        // reads the device again.
                        Readed = false;
                        return true;
                    }
                    else
                    {
                        // An error is shown and nothing is read, so the method returns false.
                        MessageDialog.ShowError(StringGroup_SecureDatabaseCard.ThereIsNotPDConnected);
                    }
                }

                return Readed;
            }
            finally
            {
                BusyDialog.RemoveTask(_BusyDialogTask);
            }
        }


        #endregion Reader programming device.
    }
}
