/*
 * Context-option exception naming a ContextOptionsCollectionType. The value is fixed at
 * construction and exposed read-only, and ToString always appends it to the ExceptionData text.
 */
using CustomExceptions.Services.ContextOptions.Base;
using System;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionCollectionNotSupportedException : ContextOptionsBaseException
    {
        #region Variables
        private ContextOptionsCollectionType _ContextOptionsCollectionType;
        #endregion

        /// <summary>
        /// The collection type is required. Only the inner exception defaults to null before it is
        /// forwarded to ContextOptionsBaseException.
        /// </summary>
        public ContextOptionCollectionNotSupportedException(ContextOptionsCollectionType contextOptionsCollectionType , Exception innerException = null) : base(innerException)
        {
            this._ContextOptionsCollectionType = contextOptionsCollectionType;
        }

        #region Properties

        public ContextOptionsCollectionType ContextOptionsCollectionType
        {
            get
            {
                return _ContextOptionsCollectionType;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // No sentinel check applies: every instance prints this line through the value's own
            // ToString.
            builder.AddCustomData("ContextOptionsCollectionType = " + ContextOptionsCollectionType.ToString());

            return builder.ToString();
        }
    }
}
