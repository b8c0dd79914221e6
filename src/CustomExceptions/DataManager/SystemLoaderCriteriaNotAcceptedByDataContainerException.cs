/*
 * Reports loader criteria that a data container refused. The constructor keeps both the container
 * and the criteria, and each is exposed read-only. ToString writes only the criteria into the
 * ExceptionData text.
 */
using CustomExceptions.DataManager.Base;
using Types.DataContainers;
using Interfaces.DataContainers;

namespace CustomExceptions.DataManager
{
    public class SystemLoaderCriteriaNotAcceptedByDataContainerException : DataContainerException
    {
        #region Constructors

        public SystemLoaderCriteriaNotAcceptedByDataContainerException(IDataContainer dataContainer, DataContainerLoaderCriteria loaderCriteria, System.Exception innerException = null)
            : base(innerException)
        {
            _DataContainer = dataContainer;
            _LoaderCriteria = loaderCriteria;
        }

        #endregion // Constructors


        #region Properties

        public IDataContainer DataContainer
        {
            get { return _DataContainer; }
        }

        public DataContainerLoaderCriteria LoaderCriteria
        {
            get { return _LoaderCriteria; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Only the criteria are written. The container is kept for callers that read the
            // DataContainer property and does not appear in this text.
            exceptionData.AddCustomData("LoaderCriteria = " + LoaderCriteria.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private IDataContainer _DataContainer;
        private DataContainerLoaderCriteria _LoaderCriteria;
    }
}
