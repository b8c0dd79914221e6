/*
 * Reports a data container that could not be found, optionally by name. The name is stored by the
 * second constructor and exposed read-only. ToString always adds a "DataContainerName" line to the
 * ExceptionData text.
 */
using CustomExceptions.DataManager.Base;

namespace CustomExceptions.DataManager
{
    public class DataContainerNotFoundException : DataContainerException
    {
        #region Constructors

        public DataContainerNotFoundException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        public DataContainerNotFoundException(string dataContainerName, System.Exception innerException = null)
            : base(innerException)
        {
            _DataContainerName = dataContainerName;
        }

        #endregion // Constructors


        #region Properties

        public string DataContainerName
        {
            get { return _DataContainerName; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // After the parameterless constructor the name stays null. String concatenation treats
            // null as empty, so the line then reads "DataContainerName = " with nothing after it.
            exceptionData.AddCustomData("DataContainerName = " + DataContainerName);

            return exceptionData.ToString();
        }

        #endregion


        private string _DataContainerName;
    }
}
