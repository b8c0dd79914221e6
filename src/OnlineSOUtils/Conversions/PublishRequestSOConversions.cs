/*
 * Converts publishing request data between single-byte codes, service-object enums and data-model
 * types. Status has a byte decoder and encoder covering five states, plus a name-for-name mapping
 * in both directions between the service-object and model enums covering nine.
 * PublishingRequestSOToPublishingRequest uses the service-to-model mapping for its status and
 * copies every other field unchanged. Each switch throws PublishingRequestStatusNotValidException
 * on a value it does not list.
 */
using DataModel.PublishingRequests;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.PublishisingRequest;
using Types.Entities.Misc;
using CustomExceptions.Entities.Publishing;
using Interfaces.Entities.PublishingRequests;

namespace OnlineSOUtils.Conversions
{
    public static class PublishRequestSOConversions
    {
        #region PublishingRequestStatusSO types
        /// <summary>
        /// Decodes status codes 0 to 4 in the order Pending, Canceled, Checking, ProcessingOnline,
        /// Completed; for instance 3 gives ProcessingOnline. The codes come from this switch, not
        /// from the enum's numeric values, so PublishingRequestStatusSOToByte has to stay its exact
        /// inverse.
        /// </summary>
        public static PublishingRequestStatusSOType ByteToPublishingRequestStatusSO(byte requestStatus)
        {
            switch (requestStatus)
            {
                case 0: return PublishingRequestStatusSOType.Pending;
                case 1: return PublishingRequestStatusSOType.Canceled;
                case 2: return PublishingRequestStatusSOType.Checking;
                case 3: return PublishingRequestStatusSOType.ProcessingOnline;
                case 4: return PublishingRequestStatusSOType.Completed;
                default:
                    // Bytes 5 to 255 throw, and the exception carries the offending byte.
                    throw new PublishingRequestStatusNotValidException(requestStatus);
            }
        }

        /// <summary>
        /// Encodes the same five states back, e.g. ProcessingOnline to 3. None, Processing,
        /// Published and Failed have no code, so they fall to the default and throw, here without
        /// the value.
        /// </summary>
        public static byte PublishingRequestStatusSOToByte(PublishingRequestStatusSOType requestStatus)
        {
            switch (requestStatus)
            {
                case PublishingRequestStatusSOType.Pending: return 0;
                case PublishingRequestStatusSOType.Canceled: return 1;
                case PublishingRequestStatusSOType.Checking: return 2;
                case PublishingRequestStatusSOType.ProcessingOnline: return 3;
                case PublishingRequestStatusSOType.Completed: return 4;
                default:
                    throw new PublishingRequestStatusNotValidException();
            }
        }
        #endregion

        #region PublishingRequestStatus => PublishingRequestStatusSO (one-to-one mapping)
        /// <summary>
        /// Maps each of the nine service-object statuses to the model status of the same name. The
        /// reverse method below lists the same nine, so converting there and back returns the
        /// input. Adding a status to either enum needs a case in both methods, or converting it
        /// throws.
        /// </summary>
        public static PublishingRequestStatus PublishingRequestStatusSOToPublishingRequestStatus(PublishingRequestStatusSOType requestStatus)
        {
            switch (requestStatus)
            {
                case PublishingRequestStatusSOType.None: return PublishingRequestStatus.None;
                case PublishingRequestStatusSOType.Processing: return PublishingRequestStatus.Processing;
                case PublishingRequestStatusSOType.Published: return PublishingRequestStatus.Published;
                case PublishingRequestStatusSOType.Failed: return PublishingRequestStatus.Failed;
                case PublishingRequestStatusSOType.Pending: return PublishingRequestStatus.Pending;
                case PublishingRequestStatusSOType.Canceled: return PublishingRequestStatus.Canceled;
                case PublishingRequestStatusSOType.Checking: return PublishingRequestStatus.Checking;
                case PublishingRequestStatusSOType.ProcessingOnline: return PublishingRequestStatus.ProcessingOnline;
                case PublishingRequestStatusSOType.Completed: return PublishingRequestStatus.Completed;
                default:
                    // Reached only by a value outside the nine, such as an undefined integer cast
                    // to the enum; the value is passed on cast to byte.
                    throw new PublishingRequestStatusNotValidException((byte)requestStatus);
            }
        }

        /// <summary>
        /// Model-to-service mirror of the mapping above, case for case; e.g. model Checking gives
        /// service-object Checking.
        /// </summary>
        public static PublishingRequestStatusSOType PublishingRequestStatusToPublishingRequestStatusSO(PublishingRequestStatus requestStatus)
        {
            switch (requestStatus)
            {
                case PublishingRequestStatus.None: return PublishingRequestStatusSOType.None;
                case PublishingRequestStatus.Processing: return PublishingRequestStatusSOType.Processing;
                case PublishingRequestStatus.Published: return PublishingRequestStatusSOType.Published;
                case PublishingRequestStatus.Failed: return PublishingRequestStatusSOType.Failed;
                case PublishingRequestStatus.Pending: return PublishingRequestStatusSOType.Pending;
                case PublishingRequestStatus.Canceled: return PublishingRequestStatusSOType.Canceled;
                case PublishingRequestStatus.Checking: return PublishingRequestStatusSOType.Checking;
                case PublishingRequestStatus.ProcessingOnline: return PublishingRequestStatusSOType.ProcessingOnline;
                case PublishingRequestStatus.Completed: return PublishingRequestStatusSOType.Completed;
                default:
                    throw new PublishingRequestStatusNotValidException((byte)requestStatus);
            }
        }
        #endregion

        /// <summary>
        /// Builds a model publishing request by copying each field of the service object, with
        /// Status converted through PublishingRequestStatusSOToPublishingRequestStatus. An unmapped
        /// status throws there and no request is returned. The dates, CYMENEX and FactoryFile are
        /// assigned as is.
        /// </summary>
        public static IPublishingRequest PublishingRequestSOToPublishingRequest(PublishingRequestSO publishRequestSO)
        {
            IPublishingRequest publishRequest = new PublishingRequest();
            publishRequest.PublishingRequestID = publishRequestSO.PublishingRequestID;
            publishRequest.SystemIDInstallation = publishRequestSO.SystemIDInstallation;
            publishRequest.SystemID = publishRequestSO.SystemID;
            publishRequest.Status = PublishingRequestStatusSOToPublishingRequestStatus(publishRequestSO.Status);
            publishRequest.ProcessedDateTime = publishRequestSO.ProcessedDateTime;
            publishRequest.RequestDateTime = publishRequestSO.RequestDateTime;
            publishRequest.CYMENEX = publishRequestSO.CYMENEX;
            publishRequest.FactoryFile = publishRequestSO.FactoryFile;
            return publishRequest;
        }
    }
}
