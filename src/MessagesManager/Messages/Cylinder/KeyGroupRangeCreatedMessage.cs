/*
 * Carries only the number of key groups created; the constructor sets it once, and numKeyGroups
 * exposes it read-only.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Cylinder
{
    public class KeyGroupRangeCreatedMessage
        : IMessageBase
    {
        private int _numKeyGroups;

        public KeyGroupRangeCreatedMessage(int numKeyGroups)
        {
            _numKeyGroups = numKeyGroups;
        }
        public int numKeyGroups => _numKeyGroups;
    }
}
