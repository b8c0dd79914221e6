/*
 * Reports a system type for which no actions system can be created. It stores that type, passes
 * the optional inner exception to ActionManagerBaseException, and in ToString adds the type's text
 * to the ExceptionData output.
 */
using System;
using E = Types.Entities;

using CustomExceptions.Managers.ActionManager.Base;

namespace CustomExceptions.Managers.ActionManager {
    public class ActionManagerCannotCreateActionsSystemForThisKindOfSystemException : Base.ActionManagerBaseException {
        private E.Systems.SystemType _SystemType;

        
        public ActionManagerCannotCreateActionsSystemForThisKindOfSystemException(E.Systems.SystemType systemType, Exception innerException = null)
            : base(innerException) {
            _SystemType = systemType;
        }

        #region properties

        public E.Systems.SystemType SystemType {
            get {
                return _SystemType;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // SystemType.ToString supplies the text, and since no check is made the label is
            // always written.
            exceptionData.AddCustomData("SystemType = " + SystemType.ToString());

            return exceptionData.ToString();
        }
        #endregion
    }
}
