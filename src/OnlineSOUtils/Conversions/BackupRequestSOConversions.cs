/*
 * Turns backup requests received from the online service into local backup request objects. It
 * also translates request status and type between three forms: wire bytes, the service enums and
 * the local enums. The byte tables and the name-for-name tables are separate switches. Only ten
 * status members have a byte, but all eighteen named members map by name. Every lookup throws on a
 * value it does not list, and none of them falls back to a default. BackupRequestSOToBackupRequest
 * is the only method that calls the others, and it uses only the name-based status and type
 * converters.
 */
using System;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Backups;
using CustomExceptions.Entities.Backups;
using Interfaces.Entities.BackupRequests;
using DataModel.BackupRequests;
using BackupRequestStatusSO = OnlineSOs.Enumerations.Backups.BackupRequestStatusSOType;
using BackupRequestStatus = Types.Entities.Misc.BackupRequestStatus;
using BackupRequestTypeSO = OnlineSOs.Enumerations.Backups.BackupRequestTypeSO;
using BackupRequestType = Types.Entities.Misc.BackupRequestType;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Converts backup requests received from the online service and maps status and type codes in
    /// both directions. The code tables duplicate those in RestoreRequestSOConversions and must
    /// stay identical to them.
    /// </summary>
    public static class BackupRequestSOConversions
    {
        #region BackupRequestType
        /// <summary>
        /// Only 0, 1 and 2 are valid wire type codes, and any other byte throws.
        /// </summary>
        public static BackupRequestTypeSO ByteToBackupRequestTypeSO(byte requestType)
        {
            // The switch reads the raw byte directly. For example, 1 gives ScheduledBackup, while
            // 3 reaches the default case and the exception carries the value 3.
            switch (requestType)
            {
                case 0: return BackupRequestTypeSO.InmediateBackup;
                case 1: return BackupRequestTypeSO.ScheduledBackup;
                case 2: return BackupRequestTypeSO.Restore;
                default:
                    throw new BackupRequestTypeNotValidException(requestType);
            }
        }
        #endregion

        #region BackupRequestStatusSO types
        /// <summary>
        /// The valid status range is 0 to 9. The order must match the service's byte encoding and
        /// BackupRequestStatusSOToByte.
        /// </summary>
        public static BackupRequestStatusSO ByteToBackupRequestStatusSO(byte requestStatus)
        {
            // Bytes 10 to 255 reach the default case. The wire table has no entry for None,
            // Processing, Done, Failed, Restoring, RestoredSystem, Preparing or WaitingBackupKey,
            // so none of those statuses can be decoded from a byte.
            switch (requestStatus)
            {
                case 0: return BackupRequestStatusSO.Pending;
                case 1: return BackupRequestStatusSO.CheckingPermissionExternalBackup;
                case 2: return BackupRequestStatusSO.WaitingForConnection;
                case 3: return BackupRequestStatusSO.ConnectionFailed;
                case 4: return BackupRequestStatusSO.Backuping;
                case 5: return BackupRequestStatusSO.BackupInterrupted;
                case 6: return BackupRequestStatusSO.Canceled;
                case 7: return BackupRequestStatusSO.Completed;
                case 8: return BackupRequestStatusSO.Available;
                case 9: return BackupRequestStatusSO.OnProcess;
                default:
                    throw new BackupRequestStatusNotValidException(requestStatus);
            }
        }

        /// <summary>
        /// This is the inverse of ByteToBackupRequestStatusSO. For example, Completed encodes to 7
        /// and 7 decodes back to Completed.
        /// </summary>
        public static byte BackupRequestStatusSOToByte(BackupRequestStatusSO requestStatus)
        {
            // The eight statuses that have no wire byte, such as Restoring or WaitingBackupKey,
            // fall to the default case and throw here. Only the ten statuses listed below can be
            // encoded.
            switch (requestStatus)
            {
                case BackupRequestStatusSO.Pending: return 0;
                case BackupRequestStatusSO.CheckingPermissionExternalBackup: return 1;
                case BackupRequestStatusSO.WaitingForConnection: return 2;
                case BackupRequestStatusSO.ConnectionFailed: return 3;
                case BackupRequestStatusSO.Backuping: return 4;
                case BackupRequestStatusSO.BackupInterrupted: return 5;
                case BackupRequestStatusSO.Canceled: return 6;
                case BackupRequestStatusSO.Completed: return 7;
                case BackupRequestStatusSO.Available: return 8;
                case BackupRequestStatusSO.OnProcess: return 9;
                default:
                    // No value is given to the exception here, unlike the decode direction, which
                    // passes the offending byte.
                    throw new BackupRequestStatusNotValidException();
            }
        }
        #endregion

        #region BackupRequestStatus => BackupRequestStatusSO (one-to-one mapping)
        /// <summary>
        /// Maps by member name, so differing numeric values between the two enums do not matter.
        /// </summary>
        public static BackupRequestStatus BackupRequestStatusSOToBackupRequestStatus(BackupRequestStatusSO requestStatus)
        {
            // This method and the reverse below list the same eighteen member names, so adding a
            // status to both enums means adding a case to both switches.
            switch (requestStatus)
            {
                case BackupRequestStatusSO.None: return BackupRequestStatus.None;
                case BackupRequestStatusSO.Processing: return BackupRequestStatus.Processing;
                case BackupRequestStatusSO.Done: return BackupRequestStatus.Done;
                case BackupRequestStatusSO.Failed: return BackupRequestStatus.Failed;
                case BackupRequestStatusSO.Restoring: return BackupRequestStatus.Restoring;
                case BackupRequestStatusSO.RestoredSystem: return BackupRequestStatus.RestoredSystem;
                case BackupRequestStatusSO.Preparing: return BackupRequestStatus.Preparing;
                case BackupRequestStatusSO.WaitingBackupKey: return BackupRequestStatus.WaitingBackupKey;
                case BackupRequestStatusSO.Pending: return BackupRequestStatus.Pending;
                case BackupRequestStatusSO.CheckingPermissionExternalBackup: return BackupRequestStatus.CheckingPermissionExternalBackup;
                case BackupRequestStatusSO.WaitingForConnection: return BackupRequestStatus.WaitingForConnection;
                case BackupRequestStatusSO.ConnectionFailed: return BackupRequestStatus.ConnectionFailed;
                case BackupRequestStatusSO.Backuping: return BackupRequestStatus.Backuping;
                case BackupRequestStatusSO.BackupInterrupted: return BackupRequestStatus.BackupInterrupted;
                case BackupRequestStatusSO.Canceled: return BackupRequestStatus.Canceled;
                case BackupRequestStatusSO.Completed: return BackupRequestStatus.Completed;
                case BackupRequestStatusSO.Available: return BackupRequestStatus.Available;
                case BackupRequestStatusSO.OnProcess: return BackupRequestStatus.OnProcess;
                default:
                    // The byte cast truncates an out-of-range enum value before it is reported.
                    throw new BackupRequestStatusNotValidException((byte)requestStatus);
            }
        }

        /// <summary>
        /// This reverses the name-for-name mapping above, so a local status with no matching case
        /// lands in the default branch and throws.
        /// </summary>
        public static BackupRequestStatusSO BackupRequestStatusToBackupRequestStatusSO(BackupRequestStatus requestStatus)
        {
            switch (requestStatus)
            {
                case BackupRequestStatus.None: return BackupRequestStatusSO.None;
                case BackupRequestStatus.Processing: return BackupRequestStatusSO.Processing;
                case BackupRequestStatus.Done: return BackupRequestStatusSO.Done;
                case BackupRequestStatus.Failed: return BackupRequestStatusSO.Failed;
                case BackupRequestStatus.Restoring: return BackupRequestStatusSO.Restoring;
                case BackupRequestStatus.RestoredSystem: return BackupRequestStatusSO.RestoredSystem;
                case BackupRequestStatus.Preparing: return BackupRequestStatusSO.Preparing;
                case BackupRequestStatus.WaitingBackupKey: return BackupRequestStatusSO.WaitingBackupKey;
                case BackupRequestStatus.Pending: return BackupRequestStatusSO.Pending;
                case BackupRequestStatus.CheckingPermissionExternalBackup: return BackupRequestStatusSO.CheckingPermissionExternalBackup;
                case BackupRequestStatus.WaitingForConnection: return BackupRequestStatusSO.WaitingForConnection;
                case BackupRequestStatus.ConnectionFailed: return BackupRequestStatusSO.ConnectionFailed;
                case BackupRequestStatus.Backuping: return BackupRequestStatusSO.Backuping;
                case BackupRequestStatus.BackupInterrupted: return BackupRequestStatusSO.BackupInterrupted;
                case BackupRequestStatus.Canceled: return BackupRequestStatusSO.Canceled;
                case BackupRequestStatus.Completed: return BackupRequestStatusSO.Completed;
                case BackupRequestStatus.Available: return BackupRequestStatusSO.Available;
                case BackupRequestStatus.OnProcess: return BackupRequestStatusSO.OnProcess;
                default:
                    // In an unchecked context the byte cast keeps only the low eight bits. For
                    // example, an undefined value of 300 is reported as 44.
                    throw new BackupRequestStatusNotValidException((byte)requestStatus);
            }
        }
        #endregion

        #region RestoreRequestType (one-to-one mapping)
        /// <summary>
        /// Encodes the service type to its wire byte: InmediateBackup is 0, ScheduledBackup is 1
        /// and Restore is 2.
        /// </summary>
        public static byte BackupRequestTypeSOToByte(BackupRequestTypeSO requestType)
        {
            // These three codes must match ByteToBackupRequestTypeSO case for case. For example,
            // Restore encodes to 2 and 2 decodes back to Restore.
            switch (requestType)
            {
                case BackupRequestTypeSO.InmediateBackup: return 0;
                case BackupRequestTypeSO.ScheduledBackup: return 1;
                case BackupRequestTypeSO.Restore: return 2;
                default:
                    // This is reached only by an enum value outside the three named members, and
                    // no value is passed to the exception.
                    throw new BackupRequestTypeNotValidException();
            }
        }

        /// <summary>
        /// An unknown type raises the status exception, not BackupRequestTypeNotValidException.
        /// </summary>
        public static BackupRequestType BackupRequestTypeSOToBackupRequestType(BackupRequestTypeSO requestType)
        {
            // Like the status mappings, the type mapping goes by member name rather than numeric
            // value.
            switch (requestType)
            {
                case BackupRequestTypeSO.InmediateBackup: return BackupRequestType.InmediateBackup;
                case BackupRequestTypeSO.ScheduledBackup: return BackupRequestType.ScheduledBackup;
                case BackupRequestTypeSO.Restore: return BackupRequestType.Restore;
                default:
                    // The type value is cast to byte before it is reported, so an undefined value
                    // wider than a byte is truncated the same way as the status values.
                    throw new BackupRequestStatusNotValidException((byte)requestType);
            }
        }

        /// <summary>
        /// An unknown local type also raises the status exception here.
        /// </summary>
        public static BackupRequestTypeSO BackupRequestTypeToBackupRequestSOType(BackupRequestType requestType)
        {
            switch (requestType)
            {
                // The three cases mirror BackupRequestTypeSOToBackupRequestType, and the two must
                // change together when a type is added.
                case BackupRequestType.InmediateBackup: return BackupRequestTypeSO.InmediateBackup;
                case BackupRequestType.ScheduledBackup: return BackupRequestTypeSO.ScheduledBackup;
                case BackupRequestType.Restore: return BackupRequestTypeSO.Restore;
                default:
                    throw new BackupRequestStatusNotValidException((byte)requestType);
            }
        }
        #endregion

        /// <summary>
        /// Builds the local backup request. Status and Type conversions throw on unknown codes, so
        /// no partial object is returned.
        /// </summary>
        public static IBackupRequest BackupRequestSOToBackupRequest(BackupRequestSO backupRequestSO)
        {
            // A concrete BackupRequest is created and filled through the interface. Identifiers,
            // user fields, ResultCode and CYMENEX are copied as received, while both timestamps
            // are shifted to local time. For example, a UTC request time of 12:00 becomes 14:00 on
            // a machine in a UTC+2 zone, and a value whose Kind is already Local is kept as is.
            IBackupRequest backupRequest = new BackupRequest();
            // The backup request ID is copied unchanged, with no check that it is set or unique.
            backupRequest.BackupRequestID = backupRequestSO.BackupRequestID;
            backupRequest.SystemIDInstallation = backupRequestSO.SystemIDInstallation;
            backupRequest.SystemID = backupRequestSO.SystemID;
            // Request and processed times are converted to local time here. The restore and
            // publishing conversions copy their times unchanged.
            backupRequest.RequestDateTime = backupRequestSO.RequestDateTime.ToLocalTime();
            // The user identifiers are copied as received, in the same way as the system
            // identifiers above.
            backupRequest.UserIDInstallation = backupRequestSO.UserIDInstallation;
            backupRequest.UserID = backupRequestSO.UserID;
            // Status goes through the name-based converter, not the byte table, so statuses
            // without a wire byte, such as Restoring, still convert here. A status outside the
            // eighteen listed members throws BackupRequestStatusNotValidException and stops the
            // build.
            backupRequest.Status = BackupRequestStatusSOToBackupRequestStatus(backupRequestSO.Status);
            // ToLocalTime is applied even to an unset or default value. A DateTime whose Kind is
            // Unspecified is treated as UTC.
            backupRequest.ProcessedDateTime = backupRequestSO.ProcessedDateTime.ToLocalTime();
            // ResultCode and CYMENEX are copied as received, with no interpretation or range
            // check.
            backupRequest.ResultCode = backupRequestSO.ResultCode;
            backupRequest.CYMENEX = backupRequestSO.CYMENEX;
            // The source field is RequestType, but the target field is Type. An unknown type
            // raises BackupRequestStatusNotValidException rather than the type exception.
            backupRequest.Type = BackupRequestTypeSOToBackupRequestType(backupRequestSO.RequestType);
            // The object is returned only after every field has been assigned, because any
            // converter exception propagates before this line.
            return backupRequest;
        }
    }
}
