/*
 * Reports an AAKey type byte that is not valid. The second constructor stores the type, and
 * ToString writes it into the ExceptionData text only when it is not zero.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class AAKeyTypeNotValidException : AAKeyException
    {
        #region Constructors

        public AAKeyTypeNotValidException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        public AAKeyTypeNotValidException(byte aaKeyType, global::System.Exception innerException = null)
            : base(innerException)
        {
            _AAKeyType = aaKeyType;
        }

        #endregion // Constructors


        #region Properties

        public byte AAKeyType
        {
            get { return _AAKeyType; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Zero is read as "no type given", so the parameterless constructor and an explicit
            // type 0 both produce no custom line.
            if (AAKeyType != 0)
                exceptionData.AddCustomData("AAKeyType = " + AAKeyType.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private byte _AAKeyType;
    }
}
