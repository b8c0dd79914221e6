/*
 * Reports a system type for which no data container could be created. The only constructor
 * requires the type and stores it, and ToString writes the type into the ExceptionData text on
 * every call.
 */
using Types.Entities.Systems;
using CustomExceptions.DataManager.Base;
using Interfaces.DataContainers;

namespace CustomExceptions.DataManager
{
    public class DataContainerCannotBeCreatedForSystemTypeException : DataContainerException
    {
        #region Constructors

        public DataContainerCannotBeCreatedForSystemTypeException(SystemType systemType, System.Exception innerException = null)
            : base(innerException)
        {
            _SystemType = systemType;
        }

        #endregion // Constructors


        #region Properties

        public SystemType SystemType
        {
            get { return _SystemType; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // The line is added without any condition, and its value comes from the SystemType
            // value's own ToString.
            exceptionData.AddCustomData("SystemType = " + SystemType.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private SystemType _SystemType;
    }
}
