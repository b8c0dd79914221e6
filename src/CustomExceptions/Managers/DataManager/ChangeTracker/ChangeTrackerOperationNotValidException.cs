/*
 * Reports a change tracker operation that is not valid for a given Type. It stores both values,
 * forwards the optional inner exception to ChangeTrackerBaseException, and in ToString writes
 * through ExceptionData.
 */
using E = Types.EntityContainers;
using System;

using CustomExceptions.Managers.DataManager.ChangeTracker.Base;

namespace CustomExceptions.Managers.DataManager.ChangeTracker {
    public class ChangeTrackerOperationNotValidException : Base.ChangeTrackerBaseException {
        private E.ChangeTrackerOperation _Operation;
        /// <summary>
        /// Exposed only through the Type property; ToString leaves it out.
        /// </summary>
        private Type _Type;

        public ChangeTrackerOperationNotValidException(E.ChangeTrackerOperation operation, Type type, Exception innerException = null)
            : base(innerException) {
            _Operation = operation;
            _Type = type;
        }

        #region properties
        public E.ChangeTrackerOperation Operation {
            get {
                return _Operation;
            }
        }
        public Type Type {
            get {
                return _Type;
            }
        }
        #endregion
        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // The operation's own ToString supplies the text after the label.
            exceptionData.AddCustomData("Operation = " + Operation.ToString());
            
            return exceptionData.ToString();
        }
        #endregion


    }
}
