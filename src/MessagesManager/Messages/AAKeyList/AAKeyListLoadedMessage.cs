/*
 * An IMessageBase message without any fields, so only its type signals the event.
 */
namespace MessagesManager.Messages.AAKeyList
{
    using Interfaces.Managers;

    public class AAKeyListLoadedMessage : IMessageBase
    {
        #region Ctor
        public AAKeyListLoadedMessage()
        {
        }
        #endregion
    }
}
