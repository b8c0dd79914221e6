/*
 * Carries an ICKey with an integer record count, both set once in the constructor and exposed only
 * through getters.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.CKeyList
{
    public class CKeyDeletedMessage : IMessageBase
    {
        ICKey _CKey;
        /// <summary>
        /// Stored exactly as passed, so zero or negative counts reach receivers unchanged.
        /// </summary>
        private int _totalRecords;

        public CKeyDeletedMessage(ICKey cKey, int totalRecords)
        {
            _CKey = cKey;
            _totalRecords = totalRecords;
        }
        public ICKey CKey => _CKey;
        public int totalRecords => _totalRecords;
    }
}
