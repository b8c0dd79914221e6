/*
 * Context-option exception recording a ContextOptionType, set once in the constructor and exposed
 * read-only. ToString always appends it to the ExceptionData text.
 */
using CustomExceptions.Services.ContextOptions.Base;
using System;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionNotTranslatableToStringException : ContextOptionsBaseException
    {
        #region Variables
        private ContextOptionType _ContextOptionType;
        #endregion

        /// <summary>
        /// The type is required, and the optional inner exception goes to
        /// ContextOptionsBaseException.
        /// </summary>
        public ContextOptionNotTranslatableToStringException(ContextOptionType contextOptionType, Exception innerException = null) : base(innerException)
        {
            this._ContextOptionType = contextOptionType;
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

            // No condition guards this line, unlike the ID exceptions with their -255 markers.
            builder.AddCustomData("ContextOptionType = " + ContextOptionType.ToString());

            return builder.ToString();
        }
    }
}
