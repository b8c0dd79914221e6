/*
 * Base type for failures while saving changes in a data container. It only forwards the inner
 * exception to DataContainerException.
 */
using CustomExceptions.DataManager.Base;

namespace CustomExceptions.DataManager.SaveChanges.Base
{
    public class SaveChangesException : DataContainerException
    {
        #region Constructors

        public SaveChangesException(System.Exception innerException)
            : base(innerException)
        {
        }

        #endregion
    }
}
