/*
 * Settable data bag with no constructor. Position and TotalRecords default to 0, and UpdateSync to
 * false.
 */
using Interfaces.Managers;

namespace Messages.Synchronizations
{
    public class SynchronizeKeyListFromKeyLockchartMessage : IMessageBase
    {
        public double Position { get; set; }
        public bool UpdateSync { get; set; }

        public double TotalRecords { get; set; }
    }
}
