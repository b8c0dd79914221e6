namespace MessagesManager.Messages.Systems
{
    using Interfaces.Managers;

    /// <summary>
    /// Carries no data; the message type alone is the signal.
    /// </summary>
    public class RefreshUserRightsMessage : IMessageBase
    {
        #region Ctor
        public RefreshUserRightsMessage()
        {
        }
        #endregion

    }
}
