/*
 * Signals an audit event type rejected by online validation, forwarding only an optional inner
 * exception to OnlineValidationException.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.AuditEvents
{
	public class OnlineValidationAuditEventsAuditEventTypeNotValidException : OnlineValidationException
	{
		public OnlineValidationAuditEventsAuditEventTypeNotValidException(Exception innerException = null) : base(innerException) { }
	}
}
