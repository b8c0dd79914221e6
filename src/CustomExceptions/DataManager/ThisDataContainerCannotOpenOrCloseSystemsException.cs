/*
 * Reports a data container asked to open or close systems. The container reference is stored by
 * the only constructor, and ToString always adds it to the ExceptionData text, rendered by the
 * container's own ToString.
 */
using CustomExceptions.DataManager.Base;
using Interfaces.DataContainers;

namespace CustomExceptions.DataManager
{
    public class ThisDataContainerCannotOpenOrCloseSystemsException : DataContainerException
    {
        #region Constructors

        public ThisDataContainerCannotOpenOrCloseSystemsException(IDataContainer dataContainer, System.Exception innerException = null)
            : base(innerException)
        {
            _DataContainer = dataContainer;
        }

        #endregion // Constructors


        #region Properties

        public IDataContainer DataContainer
        {
            get { return _DataContainer; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            exceptionData.AddCustomData("DataContainer = " + DataContainer.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private IDataContainer _DataContainer;
    }
}
