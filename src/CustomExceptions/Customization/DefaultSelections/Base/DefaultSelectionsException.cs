using CustomExceptions.Customization.Base;

namespace CustomExceptions.Customization.DefaultSelections.Base
{
    /// <summary>
    /// Exception used within the scope of the DefaultSelections hierarchy.
    /// </summary>
    public class DefaultSelectionsException : CustomizationException
    {
        #region Constructors

        /// <summary>
        /// The inner exception is required here, unlike in the derived types.
        /// </summary>
        public DefaultSelectionsException(System.Exception innerException)
            : base(innerException)
        {
        }

        #endregion // Constructors
    }
}
