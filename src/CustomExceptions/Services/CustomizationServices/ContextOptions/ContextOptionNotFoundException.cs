/*
 * Context-option exception naming a ContextOptionType. It can be built with a type and an optional
 * inner exception, or with no arguments, which chains to the first constructor using
 * ContextOptionType.None.
 */
using CustomExceptions.Services.ContextOptions.Base;
using System;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionNotFoundException : ContextOptionsBaseException
    {
        #region Variables
        private ContextOptionType _ContextOptionType;
        #endregion

        /// <summary>
        /// The inner exception defaults to null, which is also what the parameterless constructor
        /// ends up passing.
        /// </summary>
        public ContextOptionNotFoundException(ContextOptionType contextOptionType , Exception innerException = null) : base(innerException)
        {
            this._ContextOptionType = contextOptionType;
        }

        /// <summary>
        /// For a lookup by position, where no option type was asked for.
        /// </summary>
        public ContextOptionNotFoundException() : this(ContextOptionType.None)
        {
        }

        #region Properties

        public ContextOptionType ContextOptionType
        {
            get
            {
                return _ContextOptionType;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Always printed, so the parameterless form still yields a line for
            // ContextOptionType.None rather than omitting it.
            builder.AddCustomData("ContextOptionType = " + ContextOptionType.ToString());

            return builder.ToString();
        }
    }
}
