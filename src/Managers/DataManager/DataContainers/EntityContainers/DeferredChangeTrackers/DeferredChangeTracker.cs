using System;
using System.Collections.Generic;
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.DeferredChangeTrackers
{
    /// <summary>
    /// Keeps at most one pending change per entity ID, in the order the IDs were first changed.
    /// An update of an entity added since the last save stays an add; a delete of such an entity
    /// drops it; an add after any change, or any change after a delete, is not allowed.
    /// </summary>
    public class DeferredChangeTracker
    {
        private readonly Type _EntityType;
        private readonly List<PendingChangeInfo> _Changes = new List<PendingChangeInfo>();

        public DeferredChangeTracker(Type entityType)
        {
            _EntityType = entityType;
        }

        public void TrackChange(int id, ChangeTrackerOperation operation)
        {
            PendingChangeInfo change = _Changes.Find(c => c.ID == id);
            if (change == null)
            {
                _Changes.Add(new PendingChangeInfo(id, operation));
                return;
            }
            if (change.Operation == ChangeTrackerOperation.Delete || operation == ChangeTrackerOperation.Add)
            {
                throw new ChangeTrackerOperationNotAllowedException(change.Operation, operation, _EntityType, id.ToString());
            }
            if (operation == ChangeTrackerOperation.Delete)
            {
                if (change.Operation == ChangeTrackerOperation.Add)
                    _Changes.Remove(change);
                else
                    change.Operation = ChangeTrackerOperation.Delete;
            }
        }

        public bool AreTherePendingChanges()
        {
            return _Changes.Count > 0;
        }

        public List<PendingChangeInfo> GetPendingChanges()
        {
            return new List<PendingChangeInfo>(_Changes);
        }

        public void Clear()
        {
            _Changes.Clear();
        }
    }
}
