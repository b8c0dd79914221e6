namespace CustomExceptions.CLIQ.CylinderMotor
{

    #region Namespaces

    using System;

    using CustomExceptions.CLIQ.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when error to get a valid CLIQ Cylinder Motor occurs.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQCylinderMotorNotValidException : CLIQException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQCylinderMotorNotValidException"/> class.
        /// </summary>
        //
        public CLIQCylinderMotorNotValidException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
