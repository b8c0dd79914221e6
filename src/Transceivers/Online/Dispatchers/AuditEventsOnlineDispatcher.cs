using System;
using CustomExceptions.Entities.AuditEvents;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Misc;
using OnlineSOs.Messages.AuditEvents;
using OnlineSOs.Replies.AuditEvents;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Reads audit events a page at a time. The page comes as the data of a multicommand reply,
    /// read once the client commands of the reply have run.
    /// </summary>
    public class AuditEventsOnlineDispatcher : OnlineDispatcherBase<IAdministratorAuditEventsServiceContract>, IAuditEventsTransceiverDispatcher
    {
        public AuditEventsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor)
            : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public AuditEventsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IAdministratorAuditEventsServiceContract client)
            : base(classFactory, client, f => f.CreateAdministratorAuditEventsService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
        }

        /// <summary>
        /// A reply with a non-zero result code raises GetAuditEventsRangeException.
        /// </summary>
        public IAuditEventsRangeInformation GetAuditEventsRange(AuditEventsFilterInformation filterInformation, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.GetAuditEventsRange(new GetAuditEventsRangeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    FilterInformation = AuditEventsSOConversions.AuditEventsFilterInformationToAuditEventsFilterInformationSO(filterInformation),
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                }));
                if (reply.ResultCode != 0)
                    throw new GetAuditEventsRangeException();

                var rangeSO = MulticommandDataSerializer.DeserializeMulticommandData<GetAuditEventsRangeServerReply>(reply.Data);
                var range = new AuditEventsRangeInformation
                {
                    TotalAuditEvents = rangeSO.TotalAuditEvents,
                    RangeFrom = rangeSO.RangeFrom,
                    RangeTo = rangeSO.RangeTo
                };
                var used = rangeSO.UsedFilters;
                if (used != null)
                {
                    range.UsedEventTypeFilter = used.UseEventTypeFilter;
                    if (used.UseEventTypeFilter)
                        range.EventTypeFilter = AuditEventsSOConversions.AuditEventSOTypeToAuditEventType(used.EventTypeFilter);
                    range.UsedDateTimeFilter = used.UseDateTimeFilter;
                    range.FromDateTimeFilter = used.FromDateTimeFilter ?? DateTime.MinValue;
                    range.ToDateTimeFilter = used.ToDateTimeFilter ?? DateTime.MaxValue;
                    range.UsedCYMENEXFilter = used.UseCYMENEXFilter;
                    range.CYMENEXFilter = used.CYMENEXFilter;
                    range.UsedUserFilter = used.UseUserFilter;
                    range.UserIDInstallationFilter = used.UserIDInstallationFilter;
                    range.UserIDFilter = used.UserIDFilter;
                }
                if (rangeSO.AuditEvents != null)
                    range.AuditEvents.AddRange(rangeSO.AuditEvents.ConvertAll(AuditEventsSOConversions.AuditEventSOToAuditEvent));
                return range;
            }, null, JobType.DispatcherGetAuditEventsRange);
        }
    }
}
