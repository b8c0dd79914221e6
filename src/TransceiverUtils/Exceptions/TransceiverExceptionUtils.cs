using System;
using System.ServiceModel;
using ExceptionUtils;
using OnlineErrorManager;
using OnlineSOs.Faults;
using WebServiceCaller = Utilities.WebServiceCaller;

namespace TransceiverUtils.Exceptions
{
    /// <summary>
    /// Single entry point for errors from reflected service calls: faults first, then retryable
    /// exceptions, then mapping to application exceptions.
    /// </summary>
    public static class TransceiverExceptionUtils
    {
        /// <summary>
        ///     IsTransceiverExceptionHandled Generic method to handle Faults or Exceptions and throw the correct exception
        ///     in case of a Service fault.
        /// </summary>
        /// <param name="e">Exception thrown by the reflected method</param>
        /// <param name="wsCaller">WebServiceCaller to keep trace of the Web Service calls</param>
        /// <returns>true if the fault or exception has been handled, false if it has not.</returns>
        public static bool IsTransceiverExceptionHandled(Exception e, WebServiceCaller wsCaller)
        {
            //Check first Faults
            if (e is FaultException<HeimdalServicesFault>)
            {
                // A service fault is either retried or mapped from its code and parameter; it
                // never reaches the exception mappers below.
                var fault = (FaultException<HeimdalServicesFault>) e;
                if (OnlineExceptionUtils.HandleRetryFaults(fault.Detail.FaultCode, wsCaller))
                {
                    return true;
                }

                OnlineErrorManager.ErrorCodesToExceptionsGenerator.ErrorCodeToException(fault.Detail.FaultCode,
                    fault.Detail.FaultParameter);
                // Reached only if the generator returns without throwing for this code.
                return false;
            }

            //Check retry Exceptions
            if (OnlineExceptionUtils.HandleRetryExceptions(e, wsCaller))
            {
                return true;
            }

            //Check online exceptions
            OnlineExceptionUtils.HandleOnlineExceptions(e);

            //Check general exceptions
            GeneralExceptionUtilsFacade.HandleGeneralExceptions(e);

            // Reached only when neither handler threw; the caller should then treat the call as
            // failed and not retry.
            return false;
        }
    }
}
