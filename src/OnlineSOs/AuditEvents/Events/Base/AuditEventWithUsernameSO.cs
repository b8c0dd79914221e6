/*
 * Extends an audit event with the user's name. The constructor copies all eight base values from
 * an existing event, adds Username as one more serialized data member, and does not keep the given
 * event.
 */
using System.Runtime.Serialization;
using OnlineSOs.AuditEvents.Enumerations;

namespace OnlineSOs.AuditEvents.Events.Base
{
    [DataContract]
    public class AuditEventWithUsernameSO: AuditEventSO
    {
        public AuditEventWithUsernameSO(AuditEventSO auditEvent, string username) 
            : base(auditEvent.ID,
                auditEvent.EventType,
                auditEvent.EventDateTime,
                auditEvent.CYMENEX,
                auditEvent.UserIDInstallation,
                auditEvent.UserID,
                auditEvent.EventResult,
                auditEvent.EventData)
        {
            Username = username;
        }
            
        [DataMember]
        public string Username { get; set; }
    }
}
