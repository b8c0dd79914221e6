namespace CustomExceptions.CLIQ.Options
{
    #region Namespaces

    using System;

    using CustomExceptions.CLIQ.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a battery level is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQAAOptionsBatteryLevelNotValidException : CLIQException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQAAOptionsBatteryLevelNotValidException"/> class.
        /// </summary>
        //
        public CLIQAAOptionsBatteryLevelNotValidException(byte batteryLevel, Exception? innerException = null) :
            base(innerException)
        {
            // This is the only constructor, so a battery level is always supplied; it is stored
            // only for ToString.
            _BatteryLevel = batteryLevel;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets battery level.
        /// </summary>
        //
        /// <returns>Battery level.</returns>
        //
        public byte BetteryLevel
        {
            // The property is spelled "BetteryLevel". Renaming it changes the public member that
            // callers use.
            get { return _BatteryLevel; }
        }

        #endregion

        #region Public Methods
        //
        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        //
        /// <returns>A string representation of the current exception.</returns>
        //
        public override string ToString()
        {
            ExceptionData exceptionText = new(this);
            // Written with no check, so a level of 0 appears. The label uses the property's own
            // spelling.
            exceptionText.AddCustomData("BetteryLevel = " + this.BetteryLevel.ToString());
            // The text always carries exactly one custom entry.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields
        /// <summary>
        /// A byte, so the reported level is limited to 0 to 255.
        /// </summary>
        private byte _BatteryLevel;
        #endregion

    }
}
