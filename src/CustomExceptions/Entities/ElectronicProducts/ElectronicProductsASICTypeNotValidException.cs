/*
 * Carries an ASIC type that failed validation, and ToString reports it through ExceptionData. Both
 * constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsASICTypeNotValidException : ElectronicProductsBaseException
    {
        /// <summary>
        /// int.MinValue marks "no type", so the parameterless constructor adds nothing. Since the
        /// argument is an int, a caller passing int.MinValue also gets no type line.
        /// </summary>
        private int _ASICType  = int.MinValue;

        public ElectronicProductsASICTypeNotValidException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsASICTypeNotValidException(int asicType, Exception innerException = null) : base(innerException)
        {
            _ASICType = asicType;
        }

        public int ASICType { get { return _ASICType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (ASICType != int.MinValue)
            {
                eD.AddCustomData("ASICType = " + ASICType.ToString());
            }

            return eD.ToString();
        }
    }
}
