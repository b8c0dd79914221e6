/*
 * Context-option exception that keeps an IContextOption and the Predicate<IContextOption> used as
 * a restriction. Both are set once and read-only, and ToString prints each through its own
 * ToString call.
 */
using CustomExceptions.Services.ContextOptions.Base;
using Interfaces.UI.ContextOptions;
using System;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionAlreadyRestrictedByThisCustomRestrictionException : ContextOptionsBaseException
    {
        #region Variables
        private IContextOption _ContextOption;
        /// <summary>
        /// Stored as given. Holding the delegate also keeps its target object reachable for as long
        /// as the exception lives.
        /// </summary>
        private Predicate<IContextOption> _Function;
        #endregion

        public ContextOptionAlreadyRestrictedByThisCustomRestrictionException(IContextOption contextOption, Predicate<IContextOption> function, Exception innerException = null) : base(innerException)
        {
            this._ContextOption = contextOption;
            this._Function = function;
        }

        #region Properties

        public IContextOption ContextOption
        {
            get
            {
                return _ContextOption;
            }
        }      
                
        public Predicate<IContextOption> Function
        {
            get
            {
                return _Function;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Both values must be non-null here, or calling ToString on them throws
            // NullReferenceException.
            builder.AddCustomData("ContextOption = " + ContextOption.ToString());
            // A delegate's ToString gives its type name, not the condition it checks.
            builder.AddCustomData("Function = " + Function.ToString());

            return builder.ToString();
        }
    }
}
