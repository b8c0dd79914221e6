/*
 * Base for action manager exceptions; its single constructor requires an inner exception argument
 * and passes it to ManagersBaseException.
 */
using System;
using Interfaces.Misc;

using CustomExceptions.Managers.Base;

namespace CustomExceptions.Managers.ActionManager.Base {
    public class ActionManagerBaseException : ManagersBaseException {
        #region constructors
        public ActionManagerBaseException(Exception innerException)
            : base(innerException) {
        }
        #endregion
    }
}
