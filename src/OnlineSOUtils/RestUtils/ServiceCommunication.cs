/*
 * Sends a message object to a secure server as a POST with the looked-up client certificate and
 * reads the JSON reply into the requested type; every reply method goes through DoRequest, which
 * calls SendToSecureService and then RESTUtils.GetResponse.
 */
using System.Net;
using OnlineSOs.SecureServerMessages;
using OnlineSOs.SecureServerReplies;

namespace OnlineSOUtils.RestUtils
{
    public class ServiceCommunication : IServiceCommunication
    {
        public T GetSecureServerReply<T>(string url, object serverMessage)
        {
            return DoRequest<T>(url, serverMessage);
        }

        public MulticommandSecureServerReply GetMulticommandServerReply(string url, SecureServerMessageWithSessionInfo serverMessage)
        {
            return DoRequest<MulticommandSecureServerReply>(url, serverMessage);
        }

        /// <summary>
        /// Because msg is an unconstrained T, this binds to the (string, object) GenerateRequest
        /// overload, so the message is always POSTed.
        /// </summary>
        public HttpWebResponse SendToSecureService<T>(string url, T msg)
        {
            return RESTUtils.DoRequest(RESTUtils.GenerateRequest(url, msg));
        }

        public MulticommandSecureServerReply GetMulticommandServerReply(string url, MulticommandSecureServerMessage serverMessage)
        {
            return DoRequest<MulticommandSecureServerReply>(url, serverMessage);
        }

        private T DoRequest<T>(string url, object serverMessage)
        {
            HttpWebResponse httpWReqResponse =
            SendToSecureService(url,
                          serverMessage);

            return RESTUtils.GetResponse<T>(httpWReqResponse);
        }
    }
}
