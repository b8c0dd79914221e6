/*
 * Context-option exception that pairs an IContextOption with a UserType. The constructor stores
 * both and the properties expose them read-only, but ToString appends only the user type.
 */
using CustomExceptions.Services.ContextOptions.Base;
using Interfaces.UI.ContextOptions;
using System;
using Types.Entities.Users;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionAlreadyRestrictedByUserTypeException : ContextOptionsBaseException
    {
        #region Variables
        /// <summary>
        /// Exposed for handlers only. ToString never reads it, so a null option does not change the
        /// text.
        /// </summary>
        private IContextOption _ContextOption;
        private UserType _UserType;
        #endregion

        /// <summary>
        /// Both values are required, and only the inner exception defaults to null.
        /// </summary>
        public ContextOptionAlreadyRestrictedByUserTypeException(IContextOption contextOption, UserType userType, Exception innerException = null) : base(innerException)
        {
            this._ContextOption = contextOption;
            this._UserType = userType;
        }

        #region Properties

        public IContextOption ContextOption
        {
            get
            {
                return _ContextOption;
            }
        }      
        
        public UserType UserType
        {
            get
            {
                return _UserType;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Always added, formatted by UserType's own ToString.
            builder.AddCustomData("UserType = " + UserType.ToString());

            return builder.ToString();
        }
    }
}
