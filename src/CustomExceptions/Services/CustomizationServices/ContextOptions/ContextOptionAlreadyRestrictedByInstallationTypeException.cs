/*
 * Context-option exception that pairs an IContextOption with an InstallationType. The constructor
 * stores both once and they are exposed read-only. ToString prints only the installation type, so
 * the context option is reachable only through its property.
 */
using CustomExceptions.Services.ContextOptions.Base;
using Interfaces.UI.ContextOptions;
using System;
using Types.General;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionAlreadyRestrictedByInstallationTypeException : ContextOptionsBaseException
    {
        #region Variables
        /// <summary>
        /// Kept for code inspecting the exception. ToString does not read it, so a null option does
        /// not affect the text.
        /// </summary>
        private IContextOption _ContextOption;
        private InstallationType _InstallationType;
        #endregion

        public ContextOptionAlreadyRestrictedByInstallationTypeException(IContextOption contextOption,InstallationType installationType , Exception innerException = null) : base(innerException)
        {
            this._ContextOption = contextOption;
            this._InstallationType = installationType;
        }

        #region Properties

        public IContextOption ContextOption
        {
            get
            {
                return _ContextOption;
            }
        }      

        public InstallationType InstallationType
        {
            get
            {
                return _InstallationType;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // The line is always added, formatted by InstallationType's own ToString.
            builder.AddCustomData("InstallationType = " + InstallationType.ToString());

            return builder.ToString();
        }
    }
}
