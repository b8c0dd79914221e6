/*
 * Holds the programming state of a CLIQ item: a mode, an optional date and the ID of the
 * electronic product used, and raises a property-change notification through the
 * PropertyChangedNotifierSource base for each one. The product object is resolved lazily from its
 * ID through the electronic products service, which is reached through the static ClassFactory.
 * ClassFactory must therefore be assigned before ElectronicProductUsed is read with a positive ID.
 * Setting the ID drops the cached product, so the next read looks it up again. Clone and CopyTo
 * copy the three stored values but not the cached product.
 */
using System;
using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Types.Entities.CLIQ;
using Utilities;

namespace DataModel.Misc.CLIQ
{
    public class CLIQBaseProgrammingInformation : PropertyChangedNotifierSource, ICLIQBaseProgrammingInformation
    {
        /// <summary>
        /// Shared by every instance of this class and its subclasses; while it is null, the first
        /// service access throws a NullReferenceException.
        /// </summary>
        public static IClassFactory ClassFactory;
        private CLIQProgrammingMode _ProgrammingMode = CLIQProgrammingMode.NotProgrammed;
        private DateTime? _ProgrammingDateTime = null;
        private int _Ref_IDElectronicProductUsed;
        private IElectronicProduct _ElectronicProductUsed = null;
        private IElectronicProductsService _ElectronicProductsService;


        private IServiceManager _ServiceManager;
        
        /// <summary>
        /// Resolved on first access and kept for the lifetime of the instance.
        /// </summary>
        private IServiceManager ServiceManager
        {
            get
            {
                if (_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return _ServiceManager;
            }
        }
        private IApplicationContextService ApplicationContextService
        {
            get
            {
                return ServiceManager.GetService<IApplicationContextService>();
            }
        }
        /// <summary>
        /// Fetches the service from a new ClassFactory call rather than through the cached
        /// ServiceManager property, then keeps the result for later reads.
        /// </summary>
        public IElectronicProductsService ElectronicProductsService
        {
            get
            {
                if (_ElectronicProductsService == null)
                {
                    _ElectronicProductsService = ClassFactory.Managers.ServiceManager().GetService<IElectronicProductsService>();
                }
                return _ElectronicProductsService;
            }
        }


        #region Properties

        /// <summary>
        /// Also raises Programmed, because that value is derived from the mode and would otherwise
        /// go stale in bound listeners.
        /// </summary>
        public CLIQProgrammingMode ProgrammingMode
        {
            get
            {
                return _ProgrammingMode;
            }
            set
            {
                _ProgrammingMode = value;
                Changed("ProgrammingMode");
                Changed("Programmed");
            }
        }

        public DateTime? ProgrammingDateTime
        {
            get
            {
                return _ProgrammingDateTime;
            }
            set
            {
                _ProgrammingDateTime = value;
                Changed("ProgrammingDateTime");
                Changed("Programmed");
            }
        }

        /// <summary>
        /// Gives true only when the mode is Programmed and the date is not DateTime.MinValue, the
        /// value Clear writes. A null date is not equal to MinValue, so Programmed mode with a null
        /// date returns true.
        /// </summary>
        public bool Programmed
        {
            get
            {
                if (ProgrammingMode != CLIQProgrammingMode.Programmed)
                {
                    return false;
                }
                if (ProgrammingDateTime == DateTime.MinValue)
                {
                    return false;
                }
                return true;
            }
        }

        public int Ref_IDElectronicProductUsed
        {
            internal get { return _Ref_IDElectronicProductUsed; }
            // Clearing the cached product makes the next ElectronicProductUsed read look up the
            // new ID. Only ElectronicProductUsed is raised, not the ID's own name.
            set { _Ref_IDElectronicProductUsed = value;
                _ElectronicProductUsed = null;
                Changed("ElectronicProductUsed");
            }
        }


        public IElectronicProduct ElectronicProductUsed
        {
            get
            {
                // An ID of 0 means no product, and the service is not called.
                if (Ref_IDElectronicProductUsed == 0)
                {
                    
                    return null;
                }
                // If the service returns null, the cache stays null and every later read repeats
                // the lookup.
                if (_ElectronicProductUsed == null)
                {
                    ElectronicProductUsedFinder();
                }

                return _ElectronicProductUsed;
            }
        }

        #endregion
        #region Interface Members

        event PropertyChangedEventHandler ICLIQBaseProgrammingInformation.OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        /// <summary>
        /// Values go through the setters, which raise events on the new object before any listener
        /// can be attached. The cached product is not carried over, so the clone resolves it again
        /// on its first read.
        /// </summary>
        public ICLIQBaseProgrammingInformation Clone()
        {
            CLIQBaseProgrammingInformation programmingInformationClone = new CLIQBaseProgrammingInformation();

            programmingInformationClone.ProgrammingMode = ProgrammingMode;
            programmingInformationClone.ProgrammingDateTime = ProgrammingDateTime;
            programmingInformationClone.Ref_IDElectronicProductUsed = Ref_IDElectronicProductUsed;

            return programmingInformationClone;
        }

        public void CopyTo(ICLIQBaseProgrammingInformation target)
        {
            target.ProgrammingMode = ProgrammingMode;
            target.ProgrammingDateTime = ProgrammingDateTime;
            target.Ref_IDElectronicProductUsed = Ref_IDElectronicProductUsed;
        }

        #endregion
        #region Methods

        /// <summary>
        /// The ID field is written directly, so no ElectronicProductUsed event is raised and the
        /// cached product object stays in place. The getter still returns null because the ID is 0.
        /// </summary>
        public void Clear()
        {
            ProgrammingMode = CLIQProgrammingMode.NotProgrammed;
            ProgrammingDateTime = DateTime.MinValue;
            _Ref_IDElectronicProductUsed = 0;
        }

        private IElectronicProduct ElectronicProductUsedFinder()
        {
            // Negative IDs also give null here; the getter has already filtered out 0.
            if (Ref_IDElectronicProductUsed <= 0)
            {
                return null;
            }
            _ElectronicProductUsed = ElectronicProductsService.GetElectronicProductByID(Ref_IDElectronicProductUsed);
            return _ElectronicProductUsed;
        }

        #endregion
    }
}
