/*
 * IoC loader exception carrying a control template name. Its one constructor stores the name, and
 * ToString appends it to the ExceptionData text unless the name is the empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderControlTemplateAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// The "" default never survives construction, since the only constructor assigns it.
        /// </summary>
        private string _ControlTemplateName = "";

        #endregion

        #region Constructors

        public IoCLoaderControlTemplateAlreadyLoadedException(string controlTemplatelName, Exception innerException = null) : base(innerException)
        {
            _ControlTemplateName = controlTemplatelName;
        }

        #endregion

        #region Public Properties

        public string ControlTemplateName
        {
            get
            {
                return _ControlTemplateName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // An empty name is skipped; "ButtonTemplate" would add "ControlTemplateName =
            // ButtonTemplate".
            if (!ControlTemplateName.Equals(""))
            {
                exceptionData.AddCustomData("ControlTemplateName = " + ControlTemplateName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
