/*
 * IoC loader exception carrying a view model name. The single constructor stores it, and ToString
 * appends it to the ExceptionData text unless the name is the empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderViewModelAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// Starts empty, then is always set by the only constructor.
        /// </summary>
        private string _ViewModelName = "";

        #endregion

        #region Constructors

        public IoCLoaderViewModelAlreadyLoadedException(string viewModelName, Exception innerException = null) : base(innerException)
        {
            _ViewModelName = viewModelName;
        }

        #endregion

        #region Public Properties

        public string ViewModelName
        {
            get
            {
                return _ViewModelName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // An empty name adds nothing; "LoginViewModel" adds "ViewModelName = LoginViewModel".
            if (!ViewModelName.Equals(""))
            {
                exceptionData.AddCustomData("ViewModelName = " + ViewModelName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
