/*
 * IoC loader exception carrying a view name. Its one constructor stores the name, and ToString
 * appends it to the ExceptionData text unless it is an empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderViewAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// The empty default is always overwritten by the constructor.
        /// </summary>
        private string _ViewName = "";

        #endregion

        #region Constructors

        public IoCLoaderViewAlreadyLoadedException(string viewName, Exception innerException = null) : base(innerException)
        {
            _ViewName = viewName;
        }

        #endregion

        #region Public Properties

        public string ViewName
        {
            get
            {
                return _ViewName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // An empty name is skipped; "LoginView" adds "ViewName = LoginView".
            if (!ViewName.Equals(""))
            {
                exceptionData.AddCustomData("ViewName = " + ViewName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
