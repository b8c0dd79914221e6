/*
 * Carries one IAAKey in an IMessageBase message. Unlike the changed and created messages, AAKey
 * has no setter, so receivers cannot replace the key.
 */
namespace MessagesManager.Messages.AAKeyList
{
    using Interfaces.Entities.General;
    using Interfaces.Managers;

    public class AAKeyDeletedMessage : IMessageBase
    {
        #region Private fields

        private IAAKey _AAKey;

        #endregion
        public AAKeyDeletedMessage(IAAKey aaKey)
        {
            _AAKey = aaKey;
        }


        #region Public properties

        /// <summary>
        /// The property is get-only, and only the constructor writes the backing field.
        /// </summary>
        public IAAKey AAKey
        {
            get { return _AAKey;}
        }

        #endregion
    }
}
