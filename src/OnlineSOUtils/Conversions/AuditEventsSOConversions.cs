/*
 * Translates audit event data between the online service's objects and the model. A received event
 * becomes a model event, event types move between the two enums and int, and a model filter
 * becomes the service filter message. The event conversion and the filter conversion both pass
 * their type through one of the two enum switches, which throw AuditEventTypeNotValidException for
 * any value they do not list. The int conversions are separate helpers that either throw or fall
 * back, chosen by a flag. Every method is static and the class has no fields, so calls share no
 * state and need no particular order.
 */
using CustomExceptions.Entities.AuditEvents;
using DataModel.AuditEvents.Events.Base;
using Interfaces.Entities.AuditEvents;
using Interfaces.Entities.Misc;
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.Entities.AuditEvents;
using System;
using Types.AuditEvents;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Converts audit events, their type values and their filter settings between the online
    /// service and the model.
    /// </summary>
    public static class AuditEventsSOConversions
    {
        #region AuditEventSO

        /// <summary>
        /// Type conversion happens first, so an unsupported event type throws before any event is
        /// built; the event time is converted to local time.
        /// </summary>
        public static IAuditEvent AuditEventSOToAuditEvent(AuditEventWithUsernameSO auditEventSO)
        {
            // The model event stores the model enum, so the service enum's numbers never reach it.
            // A type must have its own case in the switch to be accepted at all.
            AuditEventType eventType = AuditEventSOTypeToAuditEventType(auditEventSO.EventType);
            // Only the date is transformed. ID, username, CYMENEX, installation user ID, user ID,
            // result and data go to the constructor as received. ToLocalTime treats an Unspecified
            // Kind as UTC, so a time the service sends as 12:00 UTC reads 14:00 on a machine
            // running at UTC+2.
            var auditEvent = new AuditEvent(auditEventSO.ID, eventType, auditEventSO.EventDateTime.ToLocalTime(), auditEventSO.Username, 
                auditEventSO.CYMENEX, auditEventSO.UserIDInstallation, auditEventSO.UserID, auditEventSO.EventResult, auditEventSO.EventData);
            // This method checks no field for null or range apart from the type, so every other
            // value is handed on exactly as the service sent it.
            return auditEvent;
        }
        #endregion

        #region AuditEventSOType

        /// <summary>
        /// Both -1 and NotUsed count as invalid. With throwExceptionIfNotValid false they give 0,
        /// so callers cannot tell an invalid type from one whose value is 0.
        /// </summary>
        public static int AuditEventSOTypeToInt(AuditEventSOType eventType, bool throwExceptionIfNotValid = true)
        {
            // The comparison is on the enum's number, so any value other than -1 and NotUsed
            // passes, including a number cast into the enum that names no declared member. Such a
            // number comes back unchanged instead of being rejected.
            if ((int)eventType != -1 && eventType != AuditEventSOType.NotUsed)
            {
                // For a declared member with a positive value, passing this number to
                // IntToAuditEventSOType gives the same member back.
                return (int)eventType;
            }
            // The flag is read only after validation has failed, so a valid type returns the same
            // result whichever way the flag is set.
            if (throwExceptionIfNotValid)
            {
                // The exception receives the raw number, so a value of -1 is reported as -1 and
                // NotUsed is reported as its own underlying value.
                throw new AuditEventTypeNotValidException((int)eventType);
            }
            // 0 is also a value that IntToAuditEventSOType rejects. With both flags off, an
            // invalid type therefore becomes 0 here and then NotUsed there.
            return 0;
        }

        /// <summary>
        /// Only positive values that are declared members of AuditEventSOType pass; 0, negatives
        /// and gaps in the enum are rejected, or give NotUsed when throwing is turned off.
        /// </summary>
        public static AuditEventSOType IntToAuditEventSOType(int auditEvent, bool throwExceptionIfNotValid = true)
        {
            // Enum.IsDefined is given an int, which matches the enum's type only when its
            // underlying type is int; otherwise it throws ArgumentException.
            if (auditEvent > 0 && Enum.IsDefined(typeof(AuditEventSOType), auditEvent))
            {
                // The cast cannot produce an undeclared value, because IsDefined has already
                // confirmed that the number names a member. A 0 never reaches this point, because
                // the positive test fails first.
                return (AuditEventSOType)auditEvent;
            }
            if (throwExceptionIfNotValid)
            {
                // The rejected number is passed on as given, so a 0 or a negative value appears
                // unchanged in the exception.
                throw new AuditEventTypeNotValidException(auditEvent);
            }
            // NotUsed is the fallback here. Passed to AuditEventSOTypeToInt with throwing on, it
            // throws; with throwing off, it gives 0, so the two fallbacks lead into each other.
            return AuditEventSOType.NotUsed;
        }

        /// <summary>
        /// Conversion of AuditEventSOType to AuditEventType.
        /// </summary>
        public static AuditEventType AuditEventSOTypeToAuditEventType(AuditEventSOType auditEventType)
        {
            // A one-to-one map by member name; a member added to one enum without a case here
            // falls into default and throws, NotUsed included.
            switch (auditEventType)
            {
                // Each case returns the model member with the same name. The numeric values of the
                // two enums are never compared, so they may differ without breaking the mapping.
                case AuditEventSOType.OpenSystem:
                    return AuditEventType.OpenSystem;
                // OpenSystemByCYMENEX and OpenSystemByIDCard map to their own model members rather
                // than to OpenSystem, so the way a system was opened survives the conversion.
                case AuditEventSOType.OpenSystemByCYMENEX:
                    return AuditEventType.OpenSystemByCYMENEX;
                case AuditEventSOType.OpenSystemByIDCard:
                    return AuditEventType.OpenSystemByIDCard;
                case AuditEventSOType.CreateSystem:
                    return AuditEventType.CreateSystem;
                case AuditEventSOType.DeleteSystem:
                    return AuditEventType.DeleteSystem;
                case AuditEventSOType.CloseSystem:
                    return AuditEventType.CloseSystem;
                case AuditEventSOType.CreateTokenKey:
                    return AuditEventType.CreateTokenKey;
                case AuditEventSOType.DeleteTokenKey:
                    return AuditEventType.DeleteTokenKey;
                case AuditEventSOType.RequestPublishSystem:
                    return AuditEventType.RequestPublishSystem;
                case AuditEventSOType.PublishRequestProcessed:
                    return AuditEventType.PublishRequestProcessed;
                case AuditEventSOType.ProgramTokenKey:
                    return AuditEventType.ProgramTokenKey;
                case AuditEventSOType.ChangePINTokenKey:
                    return AuditEventType.ChangePINTokenKey;
                case AuditEventSOType.RequestManualBackup:
                    return AuditEventType.RequestManualBackup;
                case AuditEventSOType.RequestManualBackupProcessed:
                    return AuditEventType.RequestManualBackupProcessed;
                // Failed backup and failed restore requests have members separate from the request
                // and processed members. A failed request therefore keeps its outcome instead of
                // being folded into the request type.
                case AuditEventSOType.RequestBackupFailed:
                    return AuditEventType.RequestBackupFailed;
                case AuditEventSOType.RequestRestoreBackup:
                    return AuditEventType.RequestRestoreBackup;
                case AuditEventSOType.RequestRestoreBackupProcessed:
                    return AuditEventType.RequestRestoreBackupProcessed;
                case AuditEventSOType.RequestRestoreBackupFailed:
                    return AuditEventType.RequestRestoreBackupFailed;
                case AuditEventSOType.StartReplacementProcess:
                    return AuditEventType.StartReplacementProcess;
                case AuditEventSOType.EndReplacementProcess:
                    return AuditEventType.EndReplacementProcess;
                case AuditEventSOType.StartPaperKeysProcess:
                    return AuditEventType.StartPaperKeysProcess;
                case AuditEventSOType.EndPaperKeysProcess:
                    return AuditEventType.EndPaperKeysProcess;
                // Rebuild start and rebuild end are separate members on both sides, so each is
                // converted independently of the other.
                case AuditEventSOType.RebuildBackupListStarted:
                    return AuditEventType.RebuildBackupListStarted;
                case AuditEventSOType.RebuildBackupListEnded:
                    return AuditEventType.RebuildBackupListEnded;
                case AuditEventSOType.SetCardVersion:
                    return AuditEventType.SetCardVersion;
                case AuditEventSOType.LogIn:
                    return AuditEventType.LogIn;
                case AuditEventSOType.LogOut:
                    return AuditEventType.LogOut;
                case AuditEventSOType.InstallationCreation:
                    return AuditEventType.InstallationCreation;
                case AuditEventSOType.InstallationImport:
                    return AuditEventType.InstallationImport;
                case AuditEventSOType.InstallationDeletion:
                    return AuditEventType.InstallationDeletion;
                case AuditEventSOType.InstallationSharingApproval:
                    return AuditEventType.InstallationSharingApproval;
                case AuditEventSOType.InstallationSharingRequest:
                    return AuditEventType.InstallationSharingRequest;
                case AuditEventSOType.InstallationSharingStop:
                    return AuditEventType.InstallationSharingStop;
                case AuditEventSOType.InstallationReplacing:
                    return AuditEventType.InstallationReplacing;
                case AuditEventSOType.InstallationReplacingPartial:
                    return AuditEventType.InstallationReplacingPartial;
                case AuditEventSOType.CLIQLocalOperation:
                    return AuditEventType.CLIQLocalOperation;
                case AuditEventSOType.RemoteOperation:
                    return AuditEventType.RemoteOperation;
                case AuditEventSOType.LocalPDAudit:
                    return AuditEventType.LocalPDAudit;
                case AuditEventSOType.RemotePDAudit:
                    return AuditEventType.RemotePDAudit;
                case AuditEventSOType.RemoteSecurityKeysUpdate:
                    return AuditEventType.RemoteSecurityKeysUpdate;
                case AuditEventSOType.RemoteFirmwareUpdate:
                    return AuditEventType.RemoteFirmwareUpdate;
                case AuditEventSOType.PdSetNotes:
                    return AuditEventType.PdSetNotes;
                case AuditEventSOType.PdSetBattery:
                    return AuditEventType.PdSetBattery;
                case AuditEventSOType.LocalBackupCreation:
                    return AuditEventType.LocalBackupCreation;
                case AuditEventSOType.LocalBackupRestoration:
                    return AuditEventType.LocalBackupRestoration;
                case AuditEventSOType.LocalBackupRollback:
                    return AuditEventType.LocalBackupRollback;
                case AuditEventSOType.LocalBackupExportation:
                    return AuditEventType.LocalBackupExportation;
                case AuditEventSOType.CardCreation:
                    return AuditEventType.CardCreation;
                // The combined log-in/log-out members for the card app and the web app map to
                // their own model members, never to LogIn or LogOut.
                case AuditEventSOType.CardAppLogInLogOut:
                    return AuditEventType.CardAppLogInLogOut;
                case AuditEventSOType.UserWebAppLogInLogOut:
                    return AuditEventType.UserWebAppLogInLogOut;
                case AuditEventSOType.UserMasterCardReplacing:
                    return AuditEventType.UserMasterCardReplacing;
                case AuditEventSOType.CardDeletion:
                    return AuditEventType.CardDeletion;
                case AuditEventSOType.CardReplacing:
                    return AuditEventType.CardReplacing;
                case AuditEventSOType.UserCreation:
                    return AuditEventType.UserCreation;
                case AuditEventSOType.UserDeletion:
                    return AuditEventType.UserDeletion;
                // Reached by NotUsed and by any value, declared or merely cast, that has no case
                // above.
                default:
                    // Unlike the int conversions, this exception carries no value.
                    throw new AuditEventTypeNotValidException();
            }
        }

        /// <summary>
        ///  Conversion of AuditEventType to AuditEventSOType.
        /// </summary>
        public static AuditEventSOType AuditEventTypeToAuditEventSOType(AuditEventType auditEventType)
        {
            // Must list the same members as AuditEventSOTypeToAuditEventType so that converting
            // both ways returns the starting value.
            switch (auditEventType)
            {
                // No case returns AuditEventSOType.NotUsed, so a call that succeeds always yields
                // a member listed in this switch.
                case AuditEventType.OpenSystem:
                    return AuditEventSOType.OpenSystem;
                case AuditEventType.OpenSystemByCYMENEX:
                    return AuditEventSOType.OpenSystemByCYMENEX;
                case AuditEventType.OpenSystemByIDCard:
                    return AuditEventSOType.OpenSystemByIDCard;
                case AuditEventType.CreateSystem:
                    return AuditEventSOType.CreateSystem;
                case AuditEventType.DeleteSystem:
                    return AuditEventSOType.DeleteSystem;
                case AuditEventType.CloseSystem:
                    return AuditEventSOType.CloseSystem;
                case AuditEventType.DeleteUser:
                    return AuditEventSOType.DeleteUser;
                case AuditEventType.CreateUser:
                    return AuditEventSOType.CreateUser;
                case AuditEventType.CreateInstallation:
                    return AuditEventSOType.CreateInstallation;
                case AuditEventType.CreateTokenKey:
                    return AuditEventSOType.CreateTokenKey;
                case AuditEventType.DeleteTokenKey:
                    return AuditEventSOType.DeleteTokenKey;
                case AuditEventType.RequestPublishSystem:
                    return AuditEventSOType.RequestPublishSystem;
                case AuditEventType.PublishRequestProcessed:
                    return AuditEventSOType.PublishRequestProcessed;
                case AuditEventType.ProgramTokenKey:
                    return AuditEventSOType.ProgramTokenKey;
                case AuditEventType.ChangePINTokenKey:
                    return AuditEventSOType.ChangePINTokenKey;
                case AuditEventType.RequestManualBackup:
                    return AuditEventSOType.RequestManualBackup;
                case AuditEventType.RequestManualBackupProcessed:
                    return AuditEventSOType.RequestManualBackupProcessed;
                case AuditEventType.RequestBackupFailed:
                    return AuditEventSOType.RequestBackupFailed;
                case AuditEventType.RequestRestoreBackup:
                    return AuditEventSOType.RequestRestoreBackup;
                case AuditEventType.RequestRestoreBackupProcessed:
                    return AuditEventSOType.RequestRestoreBackupProcessed;
                case AuditEventType.RequestRestoreBackupFailed:
                    return AuditEventSOType.RequestRestoreBackupFailed;
                case AuditEventType.StartReplacementProcess:
                    return AuditEventSOType.StartReplacementProcess;
                case AuditEventType.EndReplacementProcess:
                    return AuditEventSOType.EndReplacementProcess;
                case AuditEventType.StartPaperKeysProcess:
                    return AuditEventSOType.StartPaperKeysProcess;
                case AuditEventType.EndPaperKeysProcess:
                    return AuditEventSOType.EndPaperKeysProcess;
                case AuditEventType.RebuildBackupListStarted:
                    return AuditEventSOType.RebuildBackupListStarted;
                case AuditEventType.RebuildBackupListEnded:
                    return AuditEventSOType.RebuildBackupListEnded;
                case AuditEventType.SetCardVersion:
                    return AuditEventSOType.SetCardVersion;
                case AuditEventType.LogIn:
                    return AuditEventSOType.LogIn;
                case AuditEventType.LogOut:
                    return AuditEventSOType.LogOut;
                case AuditEventType.InstallationCreation:
                    return AuditEventSOType.InstallationCreation;
                case AuditEventType.InstallationImport:
                    return AuditEventSOType.InstallationImport;
                case AuditEventType.InstallationDeletion:
                    return AuditEventSOType.InstallationDeletion;
                case AuditEventType.InstallationSharingApproval:
                    return AuditEventSOType.InstallationSharingApproval;
                case AuditEventType.InstallationSharingRequest:
                    return AuditEventSOType.InstallationSharingRequest;
                case AuditEventType.InstallationSharingStop:
                    return AuditEventSOType.InstallationSharingStop;
                case AuditEventType.InstallationReplacing:
                    return AuditEventSOType.InstallationReplacing;
                case AuditEventType.InstallationReplacingPartial:
                    return AuditEventSOType.InstallationReplacingPartial;
                case AuditEventType.CLIQLocalOperation:
                    return AuditEventSOType.CLIQLocalOperation;
                case AuditEventType.RemoteOperation:
                    return AuditEventSOType.RemoteOperation;
                case AuditEventType.LocalPDAudit:
                    return AuditEventSOType.LocalPDAudit;
                case AuditEventType.RemotePDAudit:
                    return AuditEventSOType.RemotePDAudit;
                case AuditEventType.RemoteSecurityKeysUpdate:
                    return AuditEventSOType.RemoteSecurityKeysUpdate;
                case AuditEventType.RemoteFirmwareUpdate:
                    return AuditEventSOType.RemoteFirmwareUpdate;
                case AuditEventType.PdSetNotes:
                    return AuditEventSOType.PdSetNotes;
                case AuditEventType.PdSetBattery:
                    return AuditEventSOType.PdSetBattery;
                case AuditEventType.LocalBackupCreation:
                    return AuditEventSOType.LocalBackupCreation;
                case AuditEventType.LocalBackupRestoration:
                    return AuditEventSOType.LocalBackupRestoration;
                case AuditEventType.LocalBackupRollback:
                    return AuditEventSOType.LocalBackupRollback;
                case AuditEventType.LocalBackupExportation:
                    return AuditEventSOType.LocalBackupExportation;
                case AuditEventType.CardCreation:
                    return AuditEventSOType.CardCreation;
                case AuditEventType.CardAppLogInLogOut:
                    return AuditEventSOType.CardAppLogInLogOut;
                case AuditEventType.UserWebAppLogInLogOut:
                    return AuditEventSOType.UserWebAppLogInLogOut;
                case AuditEventType.UserMasterCardReplacing:
                    return AuditEventSOType.UserMasterCardReplacing;
                case AuditEventType.CardDeletion:
                    return AuditEventSOType.CardDeletion;
                case AuditEventType.CardReplacing:
                    return AuditEventSOType.CardReplacing;
                case AuditEventType.UserCreation:
                    return AuditEventSOType.UserCreation;
                case AuditEventType.UserDeletion:
                    return AuditEventSOType.UserDeletion;
                // Any model value without a case above, including a number cast into the enum,
                // ends here. As in the other direction, the exception carries no value, so the
                // caller cannot tell which type failed.
                default:
                    throw new AuditEventTypeNotValidException();
            }
        }
        #endregion
       
        #region AuditEventsFilterInformation

        /// <summary>
        /// The event type is converted only when UseEventTypeFilter is set; otherwise the message
        /// keeps its unused type, as a new filter's placeholder type has no service mapping. Date
        /// filters are passed on without any time zone conversion.
        /// </summary>
        public static AuditEventsFilterInformationSO AuditEventsFilterInformationToAuditEventsFilterInformationSO(AuditEventsFilterInformation filterInfo)
        {
            // The date, CYMENEX and user fields are copied even when their Use flags are off, so
            // the service receives whatever the model holds in them. Because the conditional reads
            // EventTypeFilter only when its flag is on, an unmapped value left in a disabled
            // filter causes no exception. An enabled one throws before the message is built.
            var filterInformationSO = new AuditEventsFilterInformationSO()
            {
                UseEventTypeFilter = filterInfo.UseEventTypeFilter,
                EventTypeFilter = filterInfo.UseEventTypeFilter ? AuditEventTypeToAuditEventSOType(filterInfo.EventTypeFilter) : AuditEventSOType.NotUsed,
                UseDateTimeFilter = filterInfo.UseDateTimeFilter,
                FromDateTimeFilter = filterInfo.FromDateTimeFilter,
                ToDateTimeFilter = filterInfo.ToDateTimeFilter,
                UseCYMENEXFilter = filterInfo.UseCYMENEXFilter,
                CYMENEXFilter = filterInfo.CYMENEXFilter,
                UseUserFilter = filterInfo.UseUserFilter,
                UserIDInstallationFilter = filterInfo.UserIDInstallationFilter,
                UserIDFilter = filterInfo.UserIDFilter
            };
            // Each call returns a new message object, and the input filter is only read, never
            // changed.
            return filterInformationSO;
        }
        #endregion
    }
}
