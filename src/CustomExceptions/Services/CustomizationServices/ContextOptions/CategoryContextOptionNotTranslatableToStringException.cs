/*
 * Context-option exception that records a CategoryContextOptionsType value and reports it. The
 * value is set once in the constructor, exposed read-only, and always appended to the
 * ExceptionData text through its own ToString.
 */
using CustomExceptions.Services.ContextOptions.Base;
using System;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class CategoryContextOptionNotTranslatableToStringException : ContextOptionsBaseException
    {
        #region Variables
        private CategoryContextOptionsType _CategoryContextOptionsType;
        #endregion

        /// <summary>
        /// No constructor omits the type, so every instance carries one.
        /// </summary>
        public CategoryContextOptionNotTranslatableToStringException(CategoryContextOptionsType categoryContextOptionsType, Exception innerException = null) : base(innerException)
        {
            this._CategoryContextOptionsType = categoryContextOptionsType;
        }

        #region Properties

        public CategoryContextOptionsType CategoryContextOptionsType
        {
            get
            {
                return _CategoryContextOptionsType;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Added unconditionally. Unlike the ID-based exceptions, there is no sentinel to
            // suppress this line.
            builder.AddCustomData("CategoryContextOptionsType = " + CategoryContextOptionsType.ToString());

            return builder.ToString();
        }
    }
}
