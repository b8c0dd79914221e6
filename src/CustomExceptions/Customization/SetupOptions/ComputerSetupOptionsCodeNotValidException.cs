/*
 * Reports an option code that is not valid. It keeps the code, if one was given, and writes it
 * into ToString's ExceptionData text unless it still holds the -255 marker.
 */
using CustomExceptions.Customization.SetupOptions.Base;

namespace CustomExceptions.Customization.SetupOptions
{
    /// <summary>
    /// Exception thrown when an OptionCode of a SetupOptionsRecord is tried to be accessed but is not valid.
    /// </summary>
    public class ComputerSetupOptionsCodeNotValidException : SetupOptionsException
    {
        #region Constructors

        public ComputerSetupOptionsCodeNotValidException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        public ComputerSetupOptionsCodeNotValidException(short optionCode, System.Exception innerException = null)
            : base(innerException)
        {
            _OptionCode = optionCode;
        }

        public short OptionCode
        {
            get { return _OptionCode; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (OptionCode != -255)
                exceptionData.AddCustomData("OptionCode = " + OptionCode.ToString());

            return exceptionData.ToString();
        }

        #endregion 


        /// <summary>
        /// -255 marks that no code was given: the parameterless constructor leaves it, and ToString
        /// then omits the line. This also happens when -255 is passed explicitly.
        /// </summary>
        private short _OptionCode = -255;
    }
}
