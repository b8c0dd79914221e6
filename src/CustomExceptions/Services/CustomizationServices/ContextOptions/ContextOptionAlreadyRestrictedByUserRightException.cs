/*
 * Context-option exception that records an IContextOption together with an IUserRightItem. Both
 * are stored once and exposed read-only, and ToString appends a line for each, formatted by the
 * objects' own ToString.
 */
using CustomExceptions.Services.ContextOptions.Base;
using Interfaces.Services.Users;
using Interfaces.UI.ContextOptions;
using System;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionAlreadyRestrictedByUserRightException : ContextOptionsBaseException
    {
        #region Variables
        private IContextOption _ContextOption;
        private IUserRightItem _UserRight;
        #endregion

        /// <summary>
        /// The option and the right have no defaults. Only the inner exception is optional.
        /// </summary>
        public ContextOptionAlreadyRestrictedByUserRightException(IContextOption contextOption, IUserRightItem userRight, Exception innerException = null) : base(innerException)
        {
            this._ContextOption = contextOption;
            this._UserRight = userRight;
        }

        #region Properties

        public IContextOption ContextOption
        {
            get
            {
                return _ContextOption;
            }
        }      
        
        public IUserRightItem UserRight
        {
            get
            {
                return _UserRight;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Both members are dereferenced, so either being null makes this method throw
            // NullReferenceException instead of returning text.
            builder.AddCustomData("ContextOption = " + ContextOption.ToString());
            builder.AddCustomData("UserRight = " + UserRight.ToString());

            return builder.ToString();
        }
    }
}
