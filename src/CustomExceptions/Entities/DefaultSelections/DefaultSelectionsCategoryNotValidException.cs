/*
 * Reports a default selections category byte that failed validation and always writes it to the
 * ExceptionData text.
 */
using CustomExceptions.Entities.DefaultSelections.Base;
using System;

namespace CustomExceptions.Entities.DefaultSelections
{
    public class DefaultSelectionsCategoryNotValidException : DefaultSelectionsBaseException
    {
        #region Fields

        private byte _Category;

        #endregion

        /// <summary>
        /// The single constructor requires the category, so the field is always set and ToString
        /// checks no marker; 0 prints as "Category = 0".
        /// </summary>
        public DefaultSelectionsCategoryNotValidException(byte category, Exception innerException = null)
            : base(innerException)
        {
            _Category = category;
        }

        #region Properties

        public byte Category
        {
            get
            {
                return _Category;
            }
        }

        #endregion

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            excData.AddCustomData("Category = " + Category.ToString() + "");

            return excData.ToString();
        }
    }
}
