using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.DeferredChangeTrackers
{
    /// <summary>
    /// One pending change: the entity ID and the operation to send for it on save.
    /// </summary>
    public class PendingChangeInfo
    {
        public PendingChangeInfo(int id, ChangeTrackerOperation operation)
        {
            ID = id;
            Operation = operation;
        }

        public int ID { get; }

        public ChangeTrackerOperation Operation { get; set; }
    }
}
