/*
 * Reports a custom task type byte that failed validation, exposed as TaskType and added to the
 * ExceptionData text when it differs from zero.
 */
using CustomExceptions.Entities.CustomTask.Base;
using System;

namespace CustomExceptions.Entities.CustomTask
{
    public class CustomTaskTypeNotValidException : CustomTaskBaseException
    {
        #region Fields

        /// <summary>
        /// Unlike the 255-based fields in other exceptions here, this one relies on the byte
        /// default of 0 as its unset marker.
        /// </summary>
        private byte _TaskType;

        #endregion Fields

        public CustomTaskTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CustomTaskTypeNotValidException(byte taskType, Exception innerException = null)
            : base(innerException)
        {
            _TaskType = taskType;
        }

        #region Properties

        public byte TaskType
        {
            get
            {
                return _TaskType;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Type 4 adds "TaskType = 4"; type 0, whether passed or left by the parameterless
            // constructor, adds nothing.
            if (TaskType != default(byte))
            {
                excData.AddCustomData("TaskType = " + TaskType.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
