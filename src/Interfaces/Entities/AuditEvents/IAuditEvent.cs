/*
 * Records one audit event: its type, timestamp, user identity, result code and a raw byte payload.
 */
using System;
using Types.AuditEvents;

namespace Interfaces.Entities.AuditEvents
{
  public interface IAuditEvent
  {
    int ID { get; set; }
    AuditEventType EventType { get; set; }
    DateTime EventDateTime { get; set; }
    string Username { get; set; }
    string CYMENEX { get; set; }
    int UserIDInstallation { get; set; }
    int UserID { get; set; }
    int EventResult { get; set; }
    /// <summary>
    /// The interface fixes no format for the EventData payload.
    /// </summary>
    byte[] EventData { get; set; }
  }
}
