/*
 * Base for change tracker exceptions; it requires an inner exception argument and passes it to
 * ManagersBaseException.
 */
using System;

namespace CustomExceptions.Managers.DataManager.ChangeTracker.Base {
    public class ChangeTrackerBaseException : Managers.Base.ManagersBaseException {
        public ChangeTrackerBaseException(Exception innerException)
            : base(innerException) {
        }
    }
}
