/*
 * Carries one ICKeyListItem, set by the constructor and replaceable through Key, with no null
 * check.
 */
using Interfaces.Managers;
using Interfaces.UI.CKeyList;

namespace MessagesManager.Messages.CKeyList
{
    public class CKeySelectedToProgramMessage : IMessageBase
    {
        ICKeyListItem _Key;

        public ICKeyListItem Key { get => _Key; set => _Key = value; }

        public CKeySelectedToProgramMessage(ICKeyListItem key)
        {
            _Key = key;
        }
    }
}
