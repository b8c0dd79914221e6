/*
 * Reports an assembly that could not be loaded. It stores the assembly name, passes the optional
 * inner exception to IOCLoaderException, and in ToString adds the name through ExceptionData.
 */
using System;
using System.Reflection;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderAsemblyNotLoadedException : IOCLoaderException {
        private string _AssemblyName;
        
        public IoCLoaderAsemblyNotLoadedException(string assemblyName, Exception innerException = null)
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

            // The name is written with no empty check, so an empty or null name still produces the
            // bare label "AssemblyName = ".
            exceptionData.AddCustomData("AssemblyName = " + AssemblyName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
