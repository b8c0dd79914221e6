/*
 * Reports that a template selector assembly was not loaded. It holds the assembly name, forwards
 * the optional inner exception to IOCLoaderException, and in ToString builds its text with
 * ExceptionData.
 */
using System;
using System.Reflection;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderTemplateSelectorAsemblyNotLoadedException : IOCLoaderException {
        /// <summary>
        /// "" is the starting value and is what ToString treats as no name.
        /// </summary>
        private string _AssemblyName = "";
        
        public IoCLoaderTemplateSelectorAsemblyNotLoadedException(string assemblyName, Exception innerException = null)
            : base(innerException) {
            _AssemblyName = assemblyName;
        }

        #region properties
        public string AssemblyName {
            get {
                return _AssemblyName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // The name is added only when it is not empty.
            if (AssemblyName.Equals("") == false)
                exceptionData.AddCustomData("AssemblyName = " + AssemblyName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
