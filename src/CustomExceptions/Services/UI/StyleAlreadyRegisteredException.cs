using CustomExceptions.Services.UI.Base;
using Types.Services.Customization.Styles;

namespace CustomExceptions.Services.UI
{
    /// <summary>
    /// Exception thrown when the style has already been registered in the resources
    /// </summary>
    public class StyleAlreadyRegisteredException : UIBaseException
    {
        /// <summary>
        /// Holds the style type that was registered twice.
        /// </summary>
        private StyleType _Style;

        /// <summary>
        /// Default constructor for the style already registered exception
        /// </summary>
        /// <param name="style">Style</param>
        public StyleAlreadyRegisteredException(StyleType style, System.Exception innerException = null) : base(innerException)
        {
            _Style = style;
        }

        /// <summary>
        /// Style
        /// </summary>
        public StyleType Style
        {
            get { return _Style; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // The enum is printed by member name, or as a number if undefined.
            e.AddCustomData("Style = " + Style.ToString());
            return e.ToString();
        }
    }
}
