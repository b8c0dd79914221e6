/*
 * Reports that a system-counters operation was called on a data container that does not support
 * it. It records the name of the function involved and shows that name in ToString when it is not
 * empty.
 */
using CustomExceptions.DataManager.Base;

namespace CustomExceptions.DataManager
{
    public class SystemCountersOperationNotSupportedForNonDeferredEntityContainersException : DataContainerException
    {
        #region Constructors

        public SystemCountersOperationNotSupportedForNonDeferredEntityContainersException(string functionName, System.Exception innerException = null)
            : base(innerException)
        {
            _FunctionName = functionName;
        }

        #endregion // Constructors


        #region Properties

        public string FunctionName
        {
            get { return _FunctionName; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (!FunctionName.Equals(""))
                exceptionData.AddCustomData("FunctionName = " + FunctionName);

            return exceptionData.ToString();
        }

        #endregion


        /// <summary>
        /// The field starts as "" and is always overwritten by the single constructor. ToString
        /// skips the line when the name given is empty.
        /// </summary>
        private string _FunctionName = "";
    }
}
