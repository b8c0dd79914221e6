/*
 * Settable data bag with no constructor. The double Position and the int buffer bounds start at 0,
 * and UpdateSync starts false.
 */
using Interfaces.Managers;

namespace Messages.Synchronizations
{
    public class SynchronizeCLIQGOKeyLockchartFromCLIQGOKeyListMessage : IMessageBase
    {
        public double Position { get; set; }
        public bool UpdateSync { get; set; }

        public int BufferTop { get; set; }

        public int BufferBottom { get; set; }
    }
}
