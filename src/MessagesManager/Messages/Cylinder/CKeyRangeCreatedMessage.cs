/*
 * Reports a count of created keys and an IsCliqConnect flag, both fixed at construction through
 * get-only auto-properties.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Cylinder
{
    public class CKeyRangeCreatedMessage
        : IMessageBase
    {
        public CKeyRangeCreatedMessage(int numCKeys, bool isCliqConnect)
        {
            IsCliqConnect = isCliqConnect;
            NumCKeys = numCKeys;
        }

        public bool IsCliqConnect { get; }
        public int NumCKeys { get; }
    }
}
