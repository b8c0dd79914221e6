/*
 * Holds no exception object or other data; the type alone distinguishes it from
 * RequestApplicationShutdownMessage.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RequestApplicationShutdownUnhandledExceptionMessage : IMessageBase
    {
        #region Constructores
        public RequestApplicationShutdownUnhandledExceptionMessage()
        {
        }
		#endregion
	}
}
