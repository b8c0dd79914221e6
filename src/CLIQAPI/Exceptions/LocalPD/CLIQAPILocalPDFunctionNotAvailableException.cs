/*
 * Exception that may name a function; ToString adds that name to the ExceptionData text only when
 * one was given.
 */
using CLIQAPI.LocalPD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDFunctionNotAvailableException : CLIQAPILocalPDException
    {
        // Private fields -------------------------------------------------------------------------
        private string _FunctionName = "";


        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDFunctionNotAvailableException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


        /// <summary>
        /// A null functionName is stored as given, so the FunctionName property can return null as
        /// well as the default empty string.
        /// </summary>
        public CLIQAPILocalPDFunctionNotAvailableException(string functionName, System.Exception innerException = null)
        :
        base(innerException)
        {
            this._FunctionName = functionName;
        }


        // Public properties ----------------------------------------------------------------------
        public string FunctionName
        {
            get
            {
                return this._FunctionName;
            }
        }


        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Checks for both null and empty, which covers the constructor without a name (empty)
            // and a null passed in; "Open" would print "Function name = Open".
            if (!String.IsNullOrEmpty(this._FunctionName))
            {
                exceptionData.AddCustomData("Function name = " + FunctionName);
            }

            return exceptionData.ToString();
        }
    }
}
