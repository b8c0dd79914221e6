/*
 * UI exception that records a StyleType and always reports it in ToString.
 */
using System;
using CustomExceptions.Services.UI.Base;
using Types.Services.Customization.Styles;

namespace CustomExceptions.Services.UI
{
    public class StyleNotFoundException : UIBaseException
    {
        #region Variables
        private StyleType _Style;
        #endregion

        /// <summary>
        /// The style is required, and the optional inner exception goes to UIBaseException.
        /// </summary>
        public StyleNotFoundException(StyleType style,Exception innerException = null) : base(innerException)
        {
            this._Style = style;
        }

        #region Properties

        public StyleType Style
        {
            get
            {
                return _Style;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Formatted by StyleType's own ToString, with no sentinel check.
            builder.AddCustomData("Style = " + Style.ToString());

            return builder.ToString();
        }
    }
}
