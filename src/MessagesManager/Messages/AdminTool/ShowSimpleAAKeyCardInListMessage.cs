/*
 * Pairs an IAAKey with a UIBehaviour mode in one IMessageBase message. The constructor stores
 * both, and each is exposed through a read-write property.
 */
namespace MessagesManager.Messages.AdminTool
{
    using Interfaces.Entities.General;
    using Interfaces.Managers;
    using Types.General;

    public class ShowSimpleAAKeyCardInListMessage : IMessageBase
    {
        #region Private fields

        private IAAKey      _AAKey;
        private UIBehaviour _Mode;

        #endregion
        public ShowSimpleAAKeyCardInListMessage(IAAKey aaKey, UIBehaviour mode)
        {
            _AAKey = aaKey;
            _Mode = mode;
        }


        #region Public properties

        /// <summary>
        /// This property is spelled AAkey with a lowercase k, unlike AAKey on the key-list
        /// messages, so code reading it must use this exact name.
        /// </summary>
        public IAAKey AAkey
        {
            get { return _AAKey;}
            set { _AAKey = value; }
        }

        public UIBehaviour Mode
        {
            get { return _Mode;}
            set { _Mode = value; }
        }

        #endregion

    }
}
