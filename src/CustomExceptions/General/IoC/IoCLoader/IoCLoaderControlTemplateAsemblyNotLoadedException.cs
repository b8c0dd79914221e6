/*
 * IoC loader exception carrying an assembly name for control templates. The constructor stores it,
 * and ToString adds the name to the ExceptionData text unless it is empty.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderControlTemplateAsemblyNotLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// The empty default is replaced by whatever the constructor receives.
        /// </summary>
        private string _AssemblyName = "";

        #endregion

        #region Constructors

        public IoCLoaderControlTemplateAsemblyNotLoadedException(string assemblyName, Exception innerException = null) : base(innerException)
        {
            _AssemblyName = assemblyName;
        }

        #endregion

        #region Public Properties

        public string AssemblyName
        {
            get
            {
                return _AssemblyName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Empty names add no entry, so the text then comes only from ExceptionData itself.
            if (!AssemblyName.Equals(""))
            {
                exceptionData.AddCustomData("AssemblyName = " + AssemblyName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
