/*
 * Turns HTTP responses into typed results or exceptions. Convert hands the response to
 * RESTUtils.GetResponse, which reads the body as a string and deserializes it with
 * JavaScriptSerializer. CheckRequestResult throws a status-specific exception for certain error
 * codes. The class keeps no fields.
 */
using System.Net;
using CustomExceptions.DCS.DCSRequestResult;

namespace OnlineSOUtils.RestUtils
{
    public class WebResponseValidation : IWebResponseValidation, IWebResponseConversion
    {
        /// <summary>
        /// The whole body is read into a string before deserializing, so JSON that does not fit T
        /// fails only after the read completes.
        /// </summary>
        public T Convert<T>(WebResponse webResponse)
        {
            return RESTUtils.GetResponse<T>(webResponse);
        }

        /// <summary>
        /// Maps error statuses to specific exceptions. 401, 402 and any status not listed return
        /// without an exception.
        /// </summary>
        public void CheckRequestResult(HttpWebResponse response)
        {
            HttpStatusCode statusCode = response.StatusCode;
            if (statusCode == HttpStatusCode.OK)
            {
                return;
            }
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                {
                    return;
                }
                // Each mapped status throws its own exception type, so callers can catch a 404 as
                // DCSResultURINotFoundException apart from a 500.
                case HttpStatusCode.BadRequest:
                {
                    throw new DCSResultBadRequestException();
                }
                case HttpStatusCode.NotFound:
                {
                    throw new DCSResultURINotFoundException();
                }
                case HttpStatusCode.Forbidden:
                {
                    throw new DCSResultForbiddenException();
                }
                case HttpStatusCode.MethodNotAllowed:
                {
                    throw new DCSResultMethodNotAllowedException();
                }
                case HttpStatusCode.UnsupportedMediaType:
                {
                    throw new DCSResultUnsupportedMediaTypeException();
                }
                case HttpStatusCode.InternalServerError:
                {
                    throw new DCSResultInternalServerErrorException();
                }
                // Example: a 401 matches here and breaks out of the switch, and the method returns
                // normally, just as a 201 that matches no case does.
                case HttpStatusCode.Unauthorized:
                {
                    break;
                }
                case HttpStatusCode.PaymentRequired:
                {
                    break;
                }
            }
        }
    }
}
