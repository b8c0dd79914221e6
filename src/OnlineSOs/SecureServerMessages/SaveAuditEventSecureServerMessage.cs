/*
 * Flattens an audit event into a message for a given company. At construction it copies seven of
 * the event's values into its own data-member properties, and it keeps no reference to the event
 * itself.
 */
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.Enumerations.General;
using System;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class SaveAuditEventSecureServerMessage
    {
        /// <summary>
        /// There is no parameterless constructor. A null auditEvent throws NullReferenceException
        /// on the first read. EventData is assigned as is, so an array is shared with the event,
        /// not cloned.
        /// </summary>
        public SaveAuditEventSecureServerMessage(AACompanyCodeSO aaCompanyCode, AuditEvents.Events.Base.AuditEventSO auditEvent)
        {
            AACompanyCode = aaCompanyCode;
            EventType = auditEvent.EventType;
            EventDateTime = auditEvent.EventDateTime;
            CYMENEX = auditEvent.CYMENEX;
            UserIDInstallation = auditEvent.UserIDInstallation;
            UserID = auditEvent.UserID;
            EventResult = auditEvent.EventResult;
            EventData = auditEvent.EventData;
        }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AuditEventSOType EventType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public DateTime EventDateTime { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CYMENEX { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int UserIDInstallation { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int UserID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int EventResult { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] EventData { get; set; }
    }
}
