/*
 * IoC loader exception carrying a template selector name. The single constructor stores the name,
 * and ToString appends it to the ExceptionData text unless it is the empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderTemplateSelectorAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// The "" default is always overwritten, since the only constructor assigns this field.
        /// </summary>
        private string _TemplateSelectorName = "";

        #endregion

        #region Constructors

        public IoCLoaderTemplateSelectorAlreadyLoadedException(string templateSelectorName, Exception innerException = null) : base(innerException)
        {
            _TemplateSelectorName = templateSelectorName;
        }

        #endregion

        #region Public Properties

        public string TemplateSelectorName
        {
            get
            {
                return _TemplateSelectorName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // An empty name adds no entry; "RowSelector" would add "TemplateSelectorName =
            // RowSelector".
            if (!TemplateSelectorName.Equals(""))
            {
                exceptionData.AddCustomData("TemplateSelectorName = " + TemplateSelectorName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
