/*
 * Records which communications module failed to initialize, together with a required inner
 * exception, and appends the module name to the ExceptionData report. Unlike most types here,
 * neither argument has a default.
 */
using IxteTor;
using System;
using CLIQAPI.Initialization.Base;

namespace CLIQAPI.Initialization {
    public class CLIQAPIInitializationInitializeCommunicationsModuleException : CLIQAPIInitializationException {
        #region Fields
        private string _ModuleName = "";
        #endregion
        #region Constructors
        public CLIQAPIInitializationInitializeCommunicationsModuleException(string moduleName, Exception innerException) : base(innerException) {
            _ModuleName = moduleName;
        }
        #endregion
        #region Properties
        public string ModuleName { get { return _ModuleName; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // The name is written even when empty; a null name concatenates as an empty string,
            // which gives "ModuleName = ".
            data.AddCustomData("ModuleName = " + ModuleName);
            return data.ToString();
        }
        #endregion
    }
}
