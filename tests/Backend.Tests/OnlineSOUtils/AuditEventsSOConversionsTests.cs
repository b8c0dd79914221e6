using System;
using CustomExceptions.Entities.AuditEvents;
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOUtils.Conversions;
using Types.AuditEvents;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class AuditEventsSOConversionsTests
    {
        [Fact]
        public void ServerEventBecomesALocalTimeAuditEvent()
        {
            var utc = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc);
            var so = new AuditEventWithUsernameSO(
                new AuditEventSO(9, AuditEventSOType.LogIn, utc, "1234-AB", 3, 4, 0, new byte[] { 1 }), "jane");

            var auditEvent = AuditEventsSOConversions.AuditEventSOToAuditEvent(so);

            Assert.Equal(AuditEventType.LogIn, auditEvent.EventType);
            Assert.Equal(utc.ToLocalTime(), auditEvent.EventDateTime);
            Assert.Equal("jane", auditEvent.Username);
            Assert.Equal(9, auditEvent.ID);
        }

        [Fact]
        public void EventCodesMustNameAUsedType()
        {
            Assert.Equal(AuditEventSOType.OpenSystem, AuditEventsSOConversions.IntToAuditEventSOType(2));
            Assert.Throws<AuditEventTypeNotValidException>(() => AuditEventsSOConversions.IntToAuditEventSOType(0));
            Assert.Equal(AuditEventSOType.NotUsed, AuditEventsSOConversions.IntToAuditEventSOType(999, false));
            Assert.Throws<AuditEventTypeNotValidException>(() => AuditEventsSOConversions.AuditEventSOTypeToInt(AuditEventSOType.NotUsed));
        }
    }
}
