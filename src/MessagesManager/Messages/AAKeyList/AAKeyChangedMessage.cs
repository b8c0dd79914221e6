/*
 * Wraps one IAAKey in an IMessageBase message. The constructor sets the key, and receivers can
 * read or replace it through the AAKey property.
 */
namespace MessagesManager.Messages.AAKeyList
{
    using Interfaces.Entities.General;
    using Interfaces.Managers;

    public class AAKeyChangedMessage : IMessageBase
    {
        #region Private fields

        private IAAKey _AAKey;
        #endregion
        public AAKeyChangedMessage(IAAKey aaKey)
        {
            // The key is stored as given, with no null check, so a null key reaches receivers
            // unchanged.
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
