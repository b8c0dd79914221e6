/*
 * Contract for exchanging messages with the secure service. It offers a raw send that returns the
 * HttpWebResponse, a typed reply for any message, and multicommand replies for either messages
 * with session info or multicommand messages.
 */
using OnlineSOs.SecureServerMessages;
using OnlineSOs.SecureServerReplies;
using System.Net;

namespace OnlineSOUtils.RestUtils
{
    public interface IServiceCommunication
    {
        MulticommandSecureServerReply GetMulticommandServerReply(string url, SecureServerMessageWithSessionInfo serverMessage);
        T GetSecureServerReply<T>(string url, object serverMessage);
        HttpWebResponse SendToSecureService<T>(string url, T msg);
        MulticommandSecureServerReply GetMulticommandServerReply(string url, MulticommandSecureServerMessage serverMessage);
    }
}
