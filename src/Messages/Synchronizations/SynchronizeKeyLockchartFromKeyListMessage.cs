/*
 * Settable data bag with no constructor: Position and the int buffer bounds default to 0, and
 * UpdateSync to false.
 */
using Interfaces.Managers;

namespace Messages.Synchronizations
{
    public class SynchronizeKeyLockchartFromKeyListMessage : IMessageBase
    {
        public double Position { get; set; }
        public bool UpdateSync { get; set; }

        public int BufferTop { get; set; }

        public int BufferBottom { get; set; }
    }
}
