/*
 * Carries an AuditEventsFilterInformation value plus an optional display flag and a record count,
 * all read-only after construction.
 */
using Interfaces.Entities.Misc;
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class AuditEventListFiltered : IMessageBase
    {
        private AuditEventsFilterInformation _AuditEventsFilterInformation;
        /// <summary>
        /// The initialisers give false and 0. The one-argument constructor leaves them untouched,
        /// and only the three-argument constructor overrides them.
        /// </summary>
        private bool _ToShowInformation = false;
        private int _TotalRecords = 0;
        #region Constructores
        public AuditEventListFiltered(AuditEventsFilterInformation auditEventsFilterInformation)
        {
            _AuditEventsFilterInformation = auditEventsFilterInformation;
        }
        /// <summary>
        /// For example, new AuditEventListFiltered(info, true, 250) gives ToShowInformation true
        /// and TotalRecords 250, while new AuditEventListFiltered(info) gives false and 0.
        /// </summary>
        public AuditEventListFiltered(AuditEventsFilterInformation auditEventsFilterInformation, bool toShowInformation, int totalRecords)
        {
            _AuditEventsFilterInformation = auditEventsFilterInformation;
            _ToShowInformation = toShowInformation;
            _TotalRecords = totalRecords;
        }
        #endregion
        #region Propiedades
        public AuditEventsFilterInformation AuditEventsFilterInformation
        {
            get { return _AuditEventsFilterInformation; }
        }
        public bool ToShowInformation
        {
            get { return _ToShowInformation; }
        }
        /// <summary>
        /// The count is not checked against anything, so a negative value passes through unchanged.
        /// </summary>
        public int TotalRecords
        {
            get { return _TotalRecords; }
        }

        #endregion
    }
}
