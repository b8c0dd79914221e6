/*
 * Save-changes failure that names the type which held pending changes. The type is stored by the
 * constructor and always written by ToString.
 */
using CustomExceptions.DataManager.SaveChanges.Base;

namespace CustomExceptions.DataManager.SaveChanges
{
    public class OnlyDeferredContainersAllowPendingChangesException : SaveChangesException
    {
        #region Constructors

        public OnlyDeferredContainersAllowPendingChangesException(System.Type type, System.Exception innerException = null)
            : base(innerException)
        {
            _Type = type;
        }

        #endregion // Constructors


        #region Properties

        public System.Type Type
        {
            get { return _Type; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // System.Type.ToString returns the type's full name, so the line reads like "Type =
            // Namespace.ClassName".
            exceptionData.AddCustomData("Type = " + Type.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private System.Type _Type;
    }
}
