namespace CustomExceptions.Customization.SetupOptions.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="Customization.SetupOptions"/> exceptions.
    /// </summary>
    /// <see cref="CustomizationException"/>
    public class SetupOptionsException : CustomizationException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="SetupOptionsException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public SetupOptionsException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion
    }
}
