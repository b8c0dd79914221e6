/*
 * Settable data bag with no constructor. The doubles Position and TotalRecords start at 0, and
 * UpdateSync starts false.
 */
using Interfaces.Managers;

namespace Messages.Synchronizations
{
    public class SynchronizeCylinderListtFromCylinderLockchart : IMessageBase
    {
        public double Position { get; set; }
        public bool UpdateSync { get; set; }

        public double TotalRecords { get; set; }
    }
}
