/*
 * Translates backup and restore request data between service-object form, single-byte codes and
 * data-model form. Request type and status each have a byte decoder, a byte encoder and a
 * name-for-name mapping in both directions between the service-object and model enums. The aliases
 * above let those enums be named BackupRequestStatusSO, BackupRequestStatus, BackupRequestTypeSO
 * and BackupRequestType. The entity builders at the end route status, and for restore requests
 * also type, through those mappings and copy the rest as is. Each switch throws on a value it does
 * not list.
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
using Interfaces.Services.Systems;
using DataModel.Backups;
using CustomExceptions.Entities.Publishing;

namespace OnlineSOUtils.Conversions
{
    public static class RestoreRequestSOConversions
    {
        #region RestoreRequestType
        /// <summary>
        /// Decodes the request-type byte: 0 is InmediateBackup, 1 ScheduledBackup, 2 Restore. These
        /// codes are set by this switch alone, not by the enum members' numeric values, so
        /// reordering the enum does not change them; BackupRequestTypeSOToByte must stay its exact
        /// inverse.
        /// </summary>
        public static BackupRequestTypeSO ByteToBackupRequestTypeSO(byte requestType)
        {
            switch (requestType)
            {
                case 0: return BackupRequestTypeSO.InmediateBackup;
                case 1: return BackupRequestTypeSO.ScheduledBackup;
                case 2: return BackupRequestTypeSO.Restore;
                default:
                    // Any other byte, e.g. 3 or 255, throws with the offending byte attached.
                    throw new BackupRequestTypeNotValidException(requestType);
            }
        }
        #endregion

        #region RestoreRequestStatusSO types
        /// <summary>
        /// Decodes the ten status codes 0 to 9, Pending through OnProcess, in the order listed; for
        /// example 5 gives BackupInterrupted. Only these ten of the eighteen statuses in the
        /// mappings below have a byte code, so None, Processing, Done, Failed, Restoring,
        /// RestoredSystem, Preparing and WaitingBackupKey cannot arrive this way.
        /// </summary>
        public static BackupRequestStatusSO ByteToBackupRequestStatusSO(byte requestStatus)
        {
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
                    // Bytes 10 to 255 throw, carrying the byte.
                    throw new BackupRequestStatusNotValidException(requestStatus);
            }
        }

        /// <summary>
        /// Inverse of ByteToBackupRequestStatusSO: BackupInterrupted encodes back to 5. Any change
        /// to one table must be mirrored in the other to keep round trips exact.
        /// </summary>
        public static byte BackupRequestStatusSOToByte(BackupRequestStatusSO requestStatus)
        {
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
                    // The eight statuses without a code reach this default and throw; unlike the
                    // decoder, the exception is built without the value.
                    throw new BackupRequestStatusNotValidException();
            }
        }
        #endregion

        #region RestoreRequestStatus => BackupRequestStatusSO (one-to-one mapping)
        /// <summary>
        /// Maps each service-object status to the model status of the same name. Both directions
        /// list the same eighteen members, so a value converted one way and back comes out
        /// unchanged. A member added to either enum needs a case here and in
        /// BackupRequestStatusToBackupRequestStatusSO, or converting it throws.
        /// </summary>
        public static BackupRequestStatus BackupRequestStatusSOToBackupRequestStatus(BackupRequestStatusSO requestStatus)
        {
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
                    // Reached only by a value outside the eighteen listed, such as an undefined
                    // integer cast to the enum; the value is passed on cast to byte.
                    throw new BackupRequestStatusNotValidException((byte)requestStatus);
            }
        }

        /// <summary>
        /// Mirror of BackupRequestStatusSOToBackupRequestStatus, case for case; e.g. model
        /// Restoring gives service-object Restoring.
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
                    throw new BackupRequestStatusNotValidException((byte)requestStatus);
            }
        }
        #endregion

        #region RestoreRequestType (one-to-one mapping)
        /// <summary>
        /// Encodes the request type as 0, 1 or 2, the exact inverse of ByteToBackupRequestTypeSO;
        /// ScheduledBackup, for example, goes to 1 and decodes back to ScheduledBackup.
        /// </summary>
        public static byte BackupRequestTypeSOToByte(BackupRequestTypeSO requestType)
        {
            switch (requestType)
            {
                case BackupRequestTypeSO.InmediateBackup: return 0;
                case BackupRequestTypeSO.ScheduledBackup: return 1;
                case BackupRequestTypeSO.Restore: return 2;
                default:
                    // Unlisted types throw without carrying the value.
                    throw new BackupRequestTypeNotValidException();
            }
        }

        /// <summary>
        /// Name-for-name mapping of the three request types into the model enum. An unlisted value
        /// raises BackupRequestStatusNotValidException, the same class the status mappings use,
        /// with the value cast to byte, rather than the type exception the byte methods use.
        /// </summary>
        public static BackupRequestType BackupRequestTypeSOToBackupRequestType(BackupRequestTypeSO requestType)
        {
            switch (requestType)
            {
                case BackupRequestTypeSO.InmediateBackup: return BackupRequestType.InmediateBackup;
                case BackupRequestTypeSO.ScheduledBackup: return BackupRequestType.ScheduledBackup;
                case BackupRequestTypeSO.Restore: return BackupRequestType.Restore;
                default:
                    throw new BackupRequestStatusNotValidException((byte)requestType);
            }
        }

        /// <summary>
        /// Reverse of the mapping above over the same three members, failing the same way on
        /// anything else.
        /// </summary>
        public static BackupRequestTypeSO BackupRequestTypeToBackupRequestSOType(BackupRequestType requestType)
        {
            switch (requestType)
            {
                case BackupRequestType.InmediateBackup: return BackupRequestTypeSO.InmediateBackup;
                case BackupRequestType.ScheduledBackup: return BackupRequestTypeSO.ScheduledBackup;
                case BackupRequestType.Restore: return BackupRequestTypeSO.Restore;
                default:
                    throw new BackupRequestStatusNotValidException((byte)requestType);
            }
        }
        #endregion

        /// <summary>
        /// Builds a model restore request by copying each field of its service object, except that
        /// Status and the service object's RequestType go through the enum mappings above;
        /// RequestType lands in Type. If either mapping throws, the exception propagates and no
        /// request is returned. The section fields and IDs are assigned directly.
        /// </summary>
        public static IRestoreRequest RestoreRequestSOToRestoreRequest(RestoreRequestSO restoreRequestSO)
        {
            IRestoreRequest restoreRequest = new RestoreRequest();
            restoreRequest.BackupRequestID = restoreRequestSO.BackupRequestID;
            restoreRequest.SystemIDInstallation = restoreRequestSO.SystemIDInstallation;
            restoreRequest.SystemID = restoreRequestSO.SystemID;
            restoreRequest.RequestDateTime = restoreRequestSO.RequestDateTime;
            restoreRequest.UserIDInstallation = restoreRequestSO.UserIDInstallation;
            restoreRequest.UserID = restoreRequestSO.UserID;
            // Status is converted here and Type a few steps later, so an invalid status throws
            // before the type is looked at.
            restoreRequest.Status = BackupRequestStatusSOToBackupRequestStatus(restoreRequestSO.Status);
            restoreRequest.ProcessedDateTime = restoreRequestSO.ProcessedDateTime;
            restoreRequest.ResultCode = restoreRequestSO.ResultCode;
            restoreRequest.CYMENEX = restoreRequestSO.CYMENEX;
            // RequestType on the service object becomes Type on the model.
            restoreRequest.Type = BackupRequestTypeSOToBackupRequestType(restoreRequestSO.RequestType);
            restoreRequest.IDBackupInfo = restoreRequestSO.IDBackupInfo;
            restoreRequest.SectionsToRestore = restoreRequestSO.SectionsToRestore;
            restoreRequest.RestoredSections = restoreRequestSO.RestoredSections;
            restoreRequest.NextSectionToRestoreID = restoreRequestSO.NextSectionToRestoreID;
            return restoreRequest;
        }

        /// <summary>
        /// Builds the model's restore progress record. The status is mapped by name as above; the
        /// next-section ID, restored and to-restore sections and result code are copied as is. No
        /// IDs, users, dates or request type are carried, only this progress subset.
        /// </summary>
        public static IRestoreSystemInformation RestoreSystemInformationSOToRestoreSystemInformation(RestoreSystemInformationSO restoreSystemInformationSO)
        {
            IRestoreSystemInformation restoreSystemInformation = new RestoreSystemInformation();
            restoreSystemInformation.Status = BackupRequestStatusSOToBackupRequestStatus(restoreSystemInformationSO.Status);
            restoreSystemInformation.NextSectionToRestoreID = restoreSystemInformationSO.NextSectionToRestoreID;
            restoreSystemInformation.RestoredSections = restoreSystemInformationSO.RestoredSections;
            restoreSystemInformation.SectionsToRestore = restoreSystemInformationSO.SectionsToRestore;
            restoreSystemInformation.ResultCode = restoreSystemInformationSO.ResultCode;
            return restoreSystemInformation;
        }
    }
}
