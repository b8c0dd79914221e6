namespace AuditEventService
{
    using CustomExceptions.DataManager;
    using Interfaces.ClassFactory;
    using Interfaces.DataContainers.Specifics;
    using Interfaces.ClassFactory.Parts;
    using Interfaces.Communication;
    using Interfaces.DataContainers.EntityContainers.Specifics;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Misc;
    using Interfaces.Services;


    /// <summary>
    /// Service class for the audit event entities.
    /// </summary>
    /// <seealso cref="T:Interfaces.Services.IAuditEventsService" />
    public class AuditEventsService : IAuditEventsService
    {
        #region Methods

        public AuditEventsService(IClassFactory classFactory)
        {
            // Stored before the container lookup below, which reads it through this field.
            _ClassFactory = classFactory;

            // The container is looked up once here and cached, so later calls reuse the same
            // instance. A failed lookup is not reported here; it is reported on first use through
            // EntityContainer.
            _EntityContainer = _ClassFactory.Managers.DataManager().GetDataContainer<IAuditEventsDataContainer>().GetEntityContainer<IAuditEventsEntityContainer>();
        }

        #endregion Methods


        #region Methods

        public Interfaces.Entities.EntityRanges.IAuditEventsRangeInformation GetAuditEventsRange(Interfaces.Entities.Misc.AuditEventsFilterInformation filterInformation, int rangeFrom, int rangeTo)
        {
            // Filter and range bounds are passed through unchanged; any checks on their order or
            // range are left to the entity container.
            return EntityContainer.GetAuditEventsRange(filterInformation, rangeFrom, rangeTo);
        }

        #endregion Methods


        #region Properties

        /// <summary>
        /// Property holding the class factory for this IOC instance.
        /// </summary>
        /// <value>
        /// The class factory.
        /// </value>
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }


        /// <summary>
        /// Property holding the entity container for audit events.
        /// </summary>
        /// <value>
        /// The container for audit events.
        /// </value>
        /// <exception cref="CustomExceptions.DataManager.DataContainerNotFoundException">Unable to get the audit events entity container.</exception>
        private IAuditEventsEntityContainer EntityContainer
        {
            get
            {
                // A null container is reported only at this point, as a
                // DataContainerNotFoundException, so constructing the service succeeds even when
                // the store could not be resolved.
                if (_EntityContainer == default(IAuditEventsEntityContainer))
                {
                    throw new DataContainerNotFoundException("AuditEventsEntityContainer", null);
                }

                return _EntityContainer;
            }
        }


        /// <summary>
        /// Gets the class factory entities.
        /// </summary>
        /// <value>
        /// The class factory entities.
        /// </value>
        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                // Lazily cached: the factory's Entities is read on first access only, and later
                // calls return the stored reference.
                if (_ClassFactoryEntities == default(IClassFactoryEntities))
                {
                    _ClassFactoryEntities = ClassFactory.Entities;
                }

                return _ClassFactoryEntities;
            }
        }


        /// <summary>
        /// Gets the transceiver.
        /// </summary>
        /// <value>
        /// The transceiver.
        /// </value>
        private ITransceiver Transceiver
        {
            get
            {
                // A transceiver is generated on first access and reused afterwards, so each
                // service instance holds at most one unless the factory returns null.
                if (_Transceiver == default(ITransceiver))
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }

                return _Transceiver;
            }
        }

        #endregion Properties


        #region Fields
           
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ITransceiver _Transceiver;
        private IAuditEventsEntityContainer _EntityContainer;

                
        #endregion Fields
    }
}
