/*
 * Carries only the integer id of a group, fixed at construction by a get-only auto-property.
 */
#region Using directives
using Interfaces.Managers;
#endregion

namespace MessagesManager.Messages.KeyList
{
    public class KeyGroupDeletedMessage : IMessageBase
    {
        public KeyGroupDeletedMessage(int groupId)
        {
            GroupId = groupId;
        }

        public int GroupId { get; }
    }
}
