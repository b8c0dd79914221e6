using OnlineSOs.AuditEvents.Enumerations;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.AuditEvents.Events.Base
{
	/// <summary>
	/// This class contains the information about the event and will be sent to the client.
	/// </summary>
	[DataContract]
	public class AuditEventSO
	{
		/// <summary>
		/// Create a new audit event.
		/// </summary>
		public AuditEventSO (AuditEventSOType eventType, DateTime eventDateTime, string cymenex, int userIDInstallation,int userID, int eventResult, byte[] eventData)
		{
			// Leaves ID at zero, so this overload is for events not yet stored. The other overload
			// carries an ID that already exists.
			this.ID=0;
			this.EventType = eventType;
			this.EventDateTime = eventDateTime;
			this.CYMENEX = cymenex;
			this.UserIDInstallation = userIDInstallation;
			this.UserID=userID;
			this.EventResult=eventResult;
			// The array is stored as the reference it was passed as. It may be null, and it is
			// sent as it is in the EventData member.
			this.EventData = eventData;
		}
		/// <summary>
		/// Create a new audit event
		/// </summary>
		public AuditEventSO (int eventID, AuditEventSOType eventType, DateTime eventDateTime, string cymenex, int userIDInstallation,int userID, int eventResult, byte[] eventData)
		{
			// Takes the event ID from the caller. Every other field is set the same way as in the
			// overload without an ID.
			this.ID=eventID;
			this.EventType = eventType;
			this.EventDateTime = eventDateTime;
			this.CYMENEX = cymenex;
			this.UserIDInstallation = userIDInstallation;
			this.UserID=userID;
			this.EventResult=eventResult;
			this.EventData = eventData;
		}
		/// <summary>
		/// ID of the event
		/// </summary>
		[DataMember]
		public int ID { get; set; }
		/// <summary>
		/// Type of the event
		/// </summary>
		[DataMember]
		public AuditEventSOType EventType { get; set; }
		/// <summary>
		/// Date and time of the event
		/// </summary>
		[DataMember]
		public DateTime EventDateTime { get; set; }
		/// <summary>
		/// CYMENEX of the system
		/// </summary>
		[DataMember]
		public string CYMENEX { get; set; }
		/// <summary>
		/// Installation ID of the user that executed the event
		/// </summary>
		[DataMember]
		public int UserIDInstallation { get; set; }

		/// <summary>
		/// ID of the user that execute the event
		/// </summary>
		[DataMember]
		public int UserID { get; set; }

		/// <summary>
		/// ID of the result of the event
		/// </summary>
		[DataMember]
		public int EventResult { get; set; }

		/// <summary>
		/// Additional information of the event
		/// </summary>
		[DataMember]
		public byte[] EventData { get; set; }
	}
}
