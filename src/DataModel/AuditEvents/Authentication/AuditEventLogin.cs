using Interfaces.Entities.AuditEvents;
using DataModel.AuditEvents.Events.Base;

namespace DataModel.AuditEvents.Events.Authnetication
{
	/// <summary>
	/// A login entry of the audit trail, built from the event read for it.
	/// </summary>
	public class AuditEventLogin : AuditEvent
	{
		public AuditEventLogin(IAuditEvent auditEvent)
			: base(auditEvent.ID, auditEvent.EventType, auditEvent.EventDateTime, auditEvent.Username, auditEvent.CYMENEX,
				auditEvent.UserIDInstallation, auditEvent.UserID, auditEvent.EventResult, auditEvent.EventData)
		{
		}
	}
}
