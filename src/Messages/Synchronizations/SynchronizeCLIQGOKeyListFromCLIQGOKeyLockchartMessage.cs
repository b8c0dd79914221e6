/*
 * Settable data bag with no constructor. Position and TotalRecords are doubles defaulting to 0,
 * and UpdateSync defaults to false.
 */
using Interfaces.Managers;

namespace Messages.Synchronizations
{
    public class SynchronizeCLIQGOKeyListFromCLIQGOKeyLockchartMessage : IMessageBase
    {
        public double Position { get; set; }
        public bool UpdateSync { get; set; }

        public double TotalRecords { get; set; }
    }
}
