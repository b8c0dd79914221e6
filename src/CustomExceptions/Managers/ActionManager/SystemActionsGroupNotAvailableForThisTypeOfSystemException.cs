/*
 * Reports a system actions group type that is not available for a given system type. It stores
 * both types, forwards the optional inner exception to ActionManagerBaseException, and in ToString
 * writes through ExceptionData.
 */
using E = Types.Entities;
using System;

using CustomExceptions.Managers.ActionManager.Base;

namespace CustomExceptions.Managers.ActionManager {
    public class SystemActionsGroupNotAvailableForThisTypeOfSystemException : Base.ActionManagerBaseException {
        private E.Systems.SystemType _SystemType;
        /// <summary>
        /// Callers can read this through ActionsGroupType, but it does not appear in the ToString
        /// output.
        /// </summary>
        private Type _ActionsGroupType;

        
        public SystemActionsGroupNotAvailableForThisTypeOfSystemException(E.Systems.SystemType systemType, Type actionsGroupType, Exception innerException = null)
            : base(innerException) {
            _SystemType = systemType;
            _ActionsGroupType = actionsGroupType;
        }

        #region properties

        public E.Systems.SystemType SystemType {
            get {
                return _SystemType;
            }
        }

        public Type ActionsGroupType {
            get {
                return _ActionsGroupType;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Only the system type is added to the text.
            exceptionData.AddCustomData("SystemType = " + SystemType.ToString());

            return exceptionData.ToString();
        }
        #endregion
    }
}
