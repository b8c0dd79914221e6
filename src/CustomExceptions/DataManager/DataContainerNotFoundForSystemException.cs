/*
 * Reports that no data container was found for a system context. The context object is stored as
 * given by the only constructor, and ToString writes it into the ExceptionData text.
 */
using CustomExceptions.DataManager.Base;
using Interfaces.Services;

namespace CustomExceptions.DataManager
{
    public class DataContainerNotFoundForSystemException : DataContainerException
    {
        #region Constructors

        public DataContainerNotFoundForSystemException(ISystemContext systemContext, System.Exception innerException = null)
            : base(innerException)
        {
            _SystemContext = systemContext;
        }

        #endregion // Constructors


        #region Properties

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // The context is added on every call, rendered by the context object's own ToString.
            exceptionData.AddCustomData("SystemContext = " + SystemContext.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private ISystemContext _SystemContext;
    }
}
