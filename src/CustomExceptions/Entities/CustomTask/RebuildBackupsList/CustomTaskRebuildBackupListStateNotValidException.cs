/*
 * Reports a rebuild state byte that failed validation, stored as State and added to the
 * ExceptionData text unless it is zero.
 */
using CustomExceptions.Entities.CustomTask.Base;
using System;

namespace CustomExceptions.Entities.CustomTask.RebuildBackupsList
{
    public class CustomTaskRebuildBackupListStateNotValidException : CustomTaskBaseException
    {
        #region Fields

        /// <summary>
        /// Left at 0 by the parameterless constructor; 0 doubles as the not-supplied marker.
        /// </summary>
        private byte _State;

        #endregion Fields

        public CustomTaskRebuildBackupListStateNotValidException (Exception innerException = null)
            : base(innerException)
        {
        }

        public CustomTaskRebuildBackupListStateNotValidException(byte state, Exception innerException = null)
            : base(innerException)
        {
            _State = state;
        }

        #region Properties

        public byte State
        {
            get
            {
                return _State;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // State 3 produces "State = 3"; state 0 produces no line, so a genuine zero state
            // never appears in the text.
            if (State != default(byte))
            {
                excData.AddCustomData("State = " + State.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
