/*
 * IoC loader exception carrying a type name for frames. The only constructor sets it, and ToString
 * adds it to the ExceptionData text when it is not an empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderFrameAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// Initialized to "" but always overwritten by the constructor.
        /// </summary>
        private string _TypeName = "";

        #endregion

        #region Constructors

        public IoCLoaderFrameAlreadyLoadedException(string typeName, Exception innerException = null) : base(innerException)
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

            // An empty type name is left out; "MainFrame" adds "TypeName = MainFrame".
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
