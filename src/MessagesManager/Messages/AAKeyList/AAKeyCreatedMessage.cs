/*
 * Carries one IAAKey in an IMessageBase message. The constructor stores it, and the public AAKey
 * property lets receivers read or overwrite it.
 */
namespace MessagesManager.Messages.AAKeyList
{
    using Interfaces.Entities.General;
    using Interfaces.Managers;

    public class AAKeyCreatedMessage : IMessageBase
    {
        #region Private fields

        private IAAKey _AAKey;
        #endregion
        public AAKeyCreatedMessage(IAAKey aaKey)
        {
            // No validation happens here, so a null key is accepted and passed along as is.
            _AAKey = aaKey;
        }


        #region Public properties

        public IAAKey AAKey
        {
            get { return _AAKey;}
            set { _AAKey = value; }
        }

        #endregion
    }
}
