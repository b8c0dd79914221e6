/*
 * IoC loader exception carrying a style name. Its one constructor stores the name, and ToString
 * appends it to the ExceptionData text when it is not an empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderStyleAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// The "" default is overwritten by every construction.
        /// </summary>
        private string _StyleName = "";

        #endregion

        #region Constructors

        public IoCLoaderStyleAlreadyLoadedException(string styleName, Exception innerException = null) : base(innerException)
        {
            _StyleName = styleName;
        }

        #endregion

        #region Public Properties

        public string StyleName
        {
            get
            {
                return _StyleName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // An empty name leaves the text as ExceptionData builds it, with no StyleName entry.
            if (!StyleName.Equals(""))
            {
                exceptionData.AddCustomData("StyleName = " + StyleName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
