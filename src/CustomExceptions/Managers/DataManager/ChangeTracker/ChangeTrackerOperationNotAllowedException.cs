/*
 * Records a previous and a new change tracker operation together with a Type and an ID string, and
 * forwards the optional inner exception to ChangeTrackerBaseException. ToString writes the two
 * operations and the ID through ExceptionData.
 */
using E = Types.EntityContainers;
using System;

using CustomExceptions.Managers.DataManager.ChangeTracker.Base;

namespace CustomExceptions.Managers.DataManager.ChangeTracker {
    public class ChangeTrackerOperationNotAllowedException : Base.ChangeTrackerBaseException {
        private E.ChangeTrackerOperation _PreviousOperation;
        private E.ChangeTrackerOperation _NewOperation;
        /// <summary>
        /// Available through the Type property but not included in the ToString text.
        /// </summary>
        private Type _Type;
        private string _ID;

        public ChangeTrackerOperationNotAllowedException(E.ChangeTrackerOperation previousOperation, E.ChangeTrackerOperation newOperation, Type type, string id, Exception innerException = null)
            : base(innerException) {
            _PreviousOperation = previousOperation;
            _NewOperation = newOperation;
            _Type = type;
            _ID = id;
        }

        #region properties
        public E.ChangeTrackerOperation PreviousOperation {
            get {
                return _PreviousOperation;
            }
        }
        public E.ChangeTrackerOperation NewOperation {
            get {
                return _NewOperation;
            }
        }
        public Type Type {
            get {
                return _Type;
            }
        }
        public string ID {
            get {
                return _ID;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Lines are written in this order: previous operation, new operation, then ID. The ID
            // has no null check, so a null ID leaves just "ID = ".
            exceptionData.AddCustomData("PreviousOperation = " + PreviousOperation.ToString());
            exceptionData.AddCustomData("NewOperation = " + NewOperation.ToString());
            exceptionData.AddCustomData("ID = " + ID);

            return exceptionData.ToString();
        }
        #endregion

    }
}
