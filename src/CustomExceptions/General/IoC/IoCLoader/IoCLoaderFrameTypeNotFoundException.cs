/*
 * IoC loader exception carrying a frame type name. The constructor records the name, and ToString
 * adds it to the ExceptionData text whenever it is not an empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderFrameTypeNotFoundException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// Starts empty, then is always set by the only constructor.
        /// </summary>
        private string _TypeName = "";

        #endregion

        #region Constructors

        public IoCLoaderFrameTypeNotFoundException(string typeName, Exception innerException = null) : base(innerException)
        {
            _TypeName = typeName;
        }

        #endregion

        #region Public Properties

        public string TypeName
        {
            get
            {
                return _TypeName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // "" is treated as no name and adds nothing to the text.
            if (!TypeName.Equals(""))
            {
                exceptionData.AddCustomData("TypeName = " + TypeName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
