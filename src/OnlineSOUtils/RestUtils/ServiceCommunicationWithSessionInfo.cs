/*
 * Wraps another IServiceCommunication and writes a fixed access token onto multicommand messages
 * before forwarding them; GetSecureServerReply and SendToSecureService pass straight through
 * without touching the message. Create builds the usual pairing over a plain ServiceCommunication,
 * and the private constructor makes Create the only way in.
 */
using System.Net;
using Optional;
using OnlineSOs.SecureServerMessages;
using OnlineSOs.SecureServerReplies;

namespace OnlineSOUtils.RestUtils
{
    // Decorator for the ServiceComunication class
    public class ServiceCommunicationWithSessionInfo : IServiceCommunication
    {
        public static IServiceCommunication Create(string accessToken)
        {
            return new ServiceCommunicationWithSessionInfo(accessToken, new ServiceCommunication());
        }

        private readonly string _accessToken;
        private readonly IServiceCommunication _innerCommunication;

        private ServiceCommunicationWithSessionInfo(string accessToken, IServiceCommunication innerCommunication)
        {
            _accessToken = accessToken;
            _innerCommunication = innerCommunication;
        }

        public MulticommandSecureServerReply GetMulticommandServerReply(string url, SecureServerMessageWithSessionInfo serverMessage)
        {
            // Writes the token into the caller's own message object, so the message still holds
            // the token after the call returns.
            serverMessage.AccessToken = this._accessToken;
            return _innerCommunication.GetMulticommandServerReply(url, serverMessage);
        }

        public T GetSecureServerReply<T>(string url, object serverMessage)
        {
            return _innerCommunication.GetSecureServerReply<T>(url, serverMessage);
        }

        public HttpWebResponse SendToSecureService<T>(string url, T msg)
        {
            return _innerCommunication.SendToSecureService(url, msg);
        }

        public MulticommandSecureServerReply GetMulticommandServerReply(string url, MulticommandSecureServerMessage serverMessage)
        {
            // This message type holds the token as an Option, so the string is wrapped with Some
            // before forwarding.
            serverMessage.AccessToken = this._accessToken.Some();
            return _innerCommunication.GetMulticommandServerReply(url, serverMessage);
        }
    }
}
