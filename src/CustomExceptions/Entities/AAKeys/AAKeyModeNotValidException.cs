/*
 * Reports an AAKey mode byte that is not valid. The second constructor stores the mode, and
 * ToString writes it into the ExceptionData text only when it is not zero.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class AAKeyModeNotValidException : AAKeyException
    {
        #region Constructors

        /// <summary>
        /// global::System is needed because a CustomExceptions.Entities.System namespace exists,
        /// and inside this namespace a plain System would resolve to it.
        /// </summary>
        public AAKeyModeNotValidException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        public AAKeyModeNotValidException(byte keyMode, global::System.Exception innerException = null)
            : base(innerException)
        {
            _KeyMode = keyMode;
        }

        #endregion // Constructors


        #region Properties

        public byte KeyMode
        {
            get { return _KeyMode; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // A mode of 0 cannot be told apart from "not given", so it is left out.
            if (KeyMode != 0)
                exceptionData.AddCustomData("KeyMode = " + KeyMode.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private byte _KeyMode;
    }
}
