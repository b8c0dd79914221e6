/*
 * File-services exception that records a parameter name and its value as strings. Both come from
 * the single constructor, and ToString always appends both to the ExceptionData text, name first.
 */
using System;

using CustomExceptions.FileServices.Base;

namespace CustomExceptions.FileServices
{
    public class LoggerServiceParameterValueNotValid : FileServicesBaseException
    {
        #region Private Data

        private string _ParameterName;
        private string _ParameterValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Both strings are stored as given; nothing here checks them for null or emptiness.
        /// </summary>
        public LoggerServiceParameterValueNotValid(string paramName, string paramValue, Exception innerException = null) : base(innerException)
        {
            _ParameterName = paramName;
            _ParameterValue = paramValue;
        }

        #endregion

        #region Public Properties

        public string ParameterName
        {
            get
            {
                return _ParameterName;
            }
        }
        public string ParameterValue
        {
            get
            {
                return _ParameterValue;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Neither entry has a guard, so an empty value still yields "ParameterValue = ", and
            // null concatenates as empty text.
            exceptionData.AddCustomData("ParameterName = " + ParameterName);
            exceptionData.AddCustomData("ParameterValue = " + ParameterValue);

            return exceptionData.ToString();
        }

        #endregion
    }
}
