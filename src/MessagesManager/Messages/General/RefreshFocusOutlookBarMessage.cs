/*
 * Carries one FrameType, which the constructor sets and which is read-only afterwards.
 */
using Interfaces.Managers;
using Types.Views;

namespace MessagesManager.Messages.General
{
    public class RefreshFocusOutlookBarMessage : IMessageBase
    {
        #region Atributos
        private FrameType _FrameType;
        #endregion Atributos
        #region Constructores
        public RefreshFocusOutlookBarMessage(FrameType frameType)
        {
            _FrameType = frameType;
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// The property is named Frame, while the field and the constructor argument use FrameType;
        /// all three refer to the same value.
        /// </summary>
        public FrameType Frame
        {
            get { return _FrameType; }
        }
        #endregion
    }
}
