/*
 * Carries one FrameType value in an IMessageBase message. The constructor stores it, and a
 * read-write property of the same name exposes it to receivers.
 */
namespace MessagesManager.Messages.ActionPanels
{
    using Interfaces.Managers;
    using Types.Views;

    public class RefreshActiveActionPanelMessage : IMessageBase
    {
        #region Private fields

        private FrameType _FrameType;

        #endregion
        public RefreshActiveActionPanelMessage(FrameType frameType)
        {
            _FrameType = frameType;
        }


        #region Public properties

        /// <summary>
        /// The property shares the name FrameType with its type, and C# resolves each use by
        /// context.
        /// </summary>
        public FrameType FrameType
        {
            get { return _FrameType;}
            set { _FrameType = value; }
        }

        #endregion

    }
}
