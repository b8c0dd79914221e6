/*
 * Extends the base programming information with an integer serial number and four sub-objects for
 * hardware, options, wafer and firmware data. The constructor creates each sub-object and
 * subscribes a handler to it. Each handler re-raises the sub-object's property name on this object
 * and then the name of the sub-object property, so a single OnChanged listener sees changes at
 * both levels. The private setters keep that wiring correct when a sub-object is replaced, which
 * both copy routines rely on. Both copy routines install cloned sub-objects rather than sharing
 * them.
 */
using System.ComponentModel;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.CLIQ.SubClasses;
using Types.Entities.CLIQ;
using Utilities;
using DataModel.Misc.CLIQ.SubClasses;

namespace DataModel.Misc.CLIQ
{
    public class CLIQProgrammingInformation : CLIQBaseProgrammingInformation , ICLIQProgrammingInformation
    {
        #region Constructor

        /// <summary>
        /// Subscribing here is what makes nested edits visible. Without it, a change inside a
        /// sub-object would raise events only on that sub-object and never on this instance.
        /// </summary>
        public CLIQProgrammingInformation()
        {
            //Create lower level classes and connect them to this classes onchanged event
            _HardwareInformation = new CLIQProgrammingHardwareInformation();
            _HardwareInformation.OnChanged += OnHardwareChanged;

            _OptionsInformation = new CLIQOptionsInformation();
            _OptionsInformation.OnChanged += OnOptionsChanged;

            _WaferInformation = new CLIQWaferInformation();
            _WaferInformation.OnChanged += OnWaferChanged;

            _FirmwareInformation = new CLIQProgrammingFirmwareInformation();
            _FirmwareInformation.OnChanged += OnFirmwareChanged;
        }

        #endregion
        #region members
        /// <summary>
        /// Replace these only through the private setters, which move the handler. Assigning a
        /// field directly would leave the handler attached to the old object.
        /// </summary>
        private ICLIQProgrammingHardwareInformation _HardwareInformation;
        private ICLIQOptionsInformation _OptionsInformation;
        private ICLIQWaferInformation _WaferInformation;
        private ICLIQProgrammingFirmwareInformation _FirmwareInformation;
        private int _SerialNumber; 
        
        #endregion

        #region properties
        
        /// <summary>
        /// An integer here, whereas the remote PD variant keeps its serial number as a string.
        /// </summary>
        public int SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
                Changed("SerialNumber");
            }
        }

        public ICLIQProgrammingHardwareInformation HardwareInformation
        {
            get { return _HardwareInformation; }
            private set
            {
                // The handler is removed from the outgoing object first, so that object no longer
                // raises events on this instance if it is still referenced elsewhere. A null value
                // is accepted and leaves nothing subscribed.
                if (_HardwareInformation != null) _HardwareInformation.OnChanged -= OnHardwareChanged;
                _HardwareInformation = value;
                if (_HardwareInformation != null) _HardwareInformation.OnChanged += OnHardwareChanged;
            }
        }


        public ICLIQOptionsInformation OptionsInformation
        {
            get { return _OptionsInformation; }
            private set
            {
                if (_OptionsInformation != null) _OptionsInformation.OnChanged -= OnOptionsChanged;
                _OptionsInformation = value;
                if (_OptionsInformation != null) _OptionsInformation.OnChanged += OnOptionsChanged;
            }
        }

        public ICLIQWaferInformation WaferInformation
        {
            get { return _WaferInformation; }
            private set
            {
                if (_WaferInformation != null) _WaferInformation.OnChanged -= OnWaferChanged;
                _WaferInformation = value;
                if (_WaferInformation != null) _WaferInformation.OnChanged += OnWaferChanged;
            }
        }


        public ICLIQProgrammingFirmwareInformation FirmwareInformation
        {
            get { return _FirmwareInformation; }
            private set
            {
                if (_FirmwareInformation != null) _FirmwareInformation.OnChanged -= OnFirmwareChanged;
                _FirmwareInformation = value;
                if (_FirmwareInformation != null) _FirmwareInformation.OnChanged += OnFirmwareChanged;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// A public event over the same PropertyChanged list as the base class's explicit
        /// OnChanged, so subscribing through either interface reaches the same handlers.
        /// </summary>
        public event PropertyChangedEventHandler OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        #endregion

        #region Methodes
        /// <summary>
        /// Reached only through ICLIQProgrammingInformation. The public Clone inherited from the
        /// base returns a plain CLIQBaseProgrammingInformation without the serial number or
        /// sub-objects.
        /// </summary>
        ICLIQProgrammingInformation ICLIQProgrammingInformation.Clone()
        {
            // The base clone supplies the mode, date and ID. It has no cached product, so reading
            // its ElectronicProductUsed below calls the electronic products service.
            ICLIQBaseProgrammingInformation information = this.Clone();

                                         
            CLIQProgrammingInformation programmingInformationClone = new CLIQProgrammingInformation();

            programmingInformationClone.ProgrammingMode = information.ProgrammingMode;
            programmingInformationClone.ProgrammingDateTime = information.ProgrammingDateTime;
            // The ID is copied only when the product resolves. An ID of 0, a negative ID or a
            // lookup returning null all leave the clone's ID at 0. For example, with ID 42 and a
            // product found, the clone gets that product's ID.
            if (information.ElectronicProductUsed != null)
            {
                programmingInformationClone.Ref_IDElectronicProductUsed = information.ElectronicProductUsed.ID;
            }

            // Each sub-object is cloned; the setters move the clone's handlers onto the new
            // sub-objects, so changes inside them are forwarded.
            programmingInformationClone.SerialNumber = SerialNumber;
            programmingInformationClone.HardwareInformation = HardwareInformation.Clone();
            programmingInformationClone.OptionsInformation = OptionsInformation.Clone();
            programmingInformationClone.WaferInformation = WaferInformation.Clone();
            programmingInformationClone.FirmwareInformation = FirmwareInformation.Clone();

            return programmingInformationClone;
        }

        /// <summary>
        /// The sub-objects are cloned, so source and target do not share them; the target
        /// must be a CLIQProgrammingInformation, or the cast yields null and the call throws.
        /// </summary>
        public void CopyTo(ICLIQProgrammingInformation target)
        {
            // Unlike Clone, the ID is copied as stored, without resolving the product. These four
            // setters run before the casts, so a target of another type already holds the new
            // values when the cast throws.
            target.ProgrammingMode = ProgrammingMode;
            target.ProgrammingDateTime = ProgrammingDateTime;
            target.Ref_IDElectronicProductUsed = Ref_IDElectronicProductUsed;
            target.SerialNumber = SerialNumber;
            (target as CLIQProgrammingInformation).HardwareInformation = HardwareInformation.Clone();
            (target as CLIQProgrammingInformation).OptionsInformation = OptionsInformation.Clone();
            (target as CLIQProgrammingInformation).WaferInformation = WaferInformation.Clone();
            (target as CLIQProgrammingInformation).FirmwareInformation = FirmwareInformation.Clone();

        }


        /// <summary>
        /// Example: setting CompVersion on the hardware object makes listeners here receive
        /// "CompVersion" and then "HardwareInformation". The inner name is passed on unchanged, so
        /// listeners cannot tell which sub-object raised a name without the second event.
        /// </summary>
        private void OnHardwareChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed(e.PropertyName);//Trigger PropertyChanged in top level class
            Changed("HardwareInformation");
        }


        /// <summary>
        /// Same forwarding pattern, tagged with "OptionsInformation"; the wafer and firmware
        /// handlers below follow it too.
        /// </summary>
        private void OnOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed(e.PropertyName);
            Changed("OptionsInformation");
        }

        private void OnWaferChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed(e.PropertyName);
            Changed("WaferInformation");
        }

        private void OnFirmwareChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed(e.PropertyName);
            Changed("FirmwareInformation");
        }

        #endregion
    }
}
