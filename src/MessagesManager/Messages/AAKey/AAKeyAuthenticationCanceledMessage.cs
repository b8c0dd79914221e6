/*
 * A field-less IMessageBase message, so only its type carries the signal to receivers.
 */
namespace MessagesManager.Messages.AAKey
{
    using Interfaces.Managers;

    public class AAKeyAuthenticationCanceledMessage : IMessageBase
    {
        #region Ctor
        public AAKeyAuthenticationCanceledMessage()
        {
        }
        #endregion
    }
}
