/*
 * IoC loader exception carrying a template selector type name, stored in a field labeled
 * TemplateName. ToString adds that name to the ExceptionData text unless it is empty.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderTemplateSelectorTypeNotFoundException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// Initialized to "" and always replaced by the constructor argument.
        /// </summary>
        private string _TemplateName = "";

        #endregion

        #region Constructors

        public IoCLoaderTemplateSelectorTypeNotFoundException(string templateName, Exception innerException = null) : base(innerException)
        {
            _TemplateName = templateName;
        }

        #endregion

        #region Public Properties

        public string TemplateName
        {
            get
            {
                return _TemplateName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Only a non-empty name produces a "TemplateName = ..." entry; "" leaves just the
            // ExceptionData content.
            if (!TemplateName.Equals(""))
            {
                exceptionData.AddCustomData("TemplateName = " + TemplateName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
