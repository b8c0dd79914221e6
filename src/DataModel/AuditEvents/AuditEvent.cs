using System;
using Interfaces.Entities.AuditEvents;
using Types.AuditEvents;

namespace DataModel.AuditEvents.Events.Base
{
	/// <summary>
	/// One entry of the audit trail: what happened, when, to whom and with which result, with the
	/// event's own data.
	/// </summary>
	public class AuditEvent : IAuditEvent
	{
		public AuditEvent(int id, AuditEventType eventType, DateTime eventDateTime, string username, string cymenex,
			int userIDInstallation, int userID, int eventResult, byte[] eventData)
		{
			ID = id;
			EventType = eventType;
			EventDateTime = eventDateTime;
			Username = username;
			CYMENEX = cymenex;
			UserIDInstallation = userIDInstallation;
			UserID = userID;
			EventResult = eventResult;
			EventData = eventData;
		}

		/// <summary>
		/// An event not stored yet: no ID and no event data.
		/// </summary>
		public AuditEvent(AuditEventType eventType, DateTime eventDateTime, string username, string cymenex,
			int userIDInstallation, int userID, int eventResult)
			: this(0, eventType, eventDateTime, username, cymenex, userIDInstallation, userID, eventResult, null)
		{
		}

		public int ID { get; set; }
		public AuditEventType EventType { get; set; }
		public DateTime EventDateTime { get; set; }
		public string Username { get; set; }
		public string CYMENEX { get; set; }
		public int UserIDInstallation { get; set; }
		public int UserID { get; set; }
		public int EventResult { get; set; }
		public byte[] EventData { get; set; }
	}
}
