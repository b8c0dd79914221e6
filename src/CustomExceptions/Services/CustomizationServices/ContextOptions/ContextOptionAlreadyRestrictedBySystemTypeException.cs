/*
 * Context-option exception that pairs an IContextOption with a SystemType. Unlike its siblings,
 * both properties have public setters, so the values read by handlers or printed by ToString may
 * differ from those passed to the constructor.
 */
using CustomExceptions.Services.ContextOptions.Base;
using Interfaces.UI.ContextOptions;
using System;
using Types.Entities.Systems;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionAlreadyRestrictedBySystemTypeException : ContextOptionsBaseException
    {
        #region Variables
        /// <summary>
        /// ToString does not use this, so a null option leaves the text unaffected.
        /// </summary>
        private IContextOption _ContextOption;
        private SystemType _SystemType;
        #endregion

        public ContextOptionAlreadyRestrictedBySystemTypeException(IContextOption contextOption, SystemType systemType, Exception innerException = null) : base(innerException)
        {
            this._ContextOption = contextOption;
            this._SystemType = systemType;
        }

        #region Properties

        public IContextOption ContextOption
        {
            get
            {
                return _ContextOption;
            }
            set
            {
                _ContextOption = value;
            }
        }      
        
        public SystemType SystemType
        {
            get
            {
                return _SystemType;
            }
            set
            {
                _SystemType = value;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Only SystemType is printed, read at call time through the property, so a later set
            // changes the output.
            builder.AddCustomData("SystemType = " + SystemType.ToString());

            return builder.ToString();
        }
    }
}
