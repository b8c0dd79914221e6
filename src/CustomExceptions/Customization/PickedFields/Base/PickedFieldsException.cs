using CustomExceptions.Customization.Base;

namespace CustomExceptions.Customization.PickedFields.Base
{
    /// <summary>
    /// Exception used within the scope of the PickedFields hierarchy.
    /// </summary>
    public class PickedFieldsException : CustomizationException
    {
        #region Constructors

        /// <summary>
        /// The inner exception is required here, unlike in the derived types.
        /// </summary>
        public PickedFieldsException(System.Exception innerException)
            : base(innerException)
        {
        }

        #endregion // Constructors
    }
}
