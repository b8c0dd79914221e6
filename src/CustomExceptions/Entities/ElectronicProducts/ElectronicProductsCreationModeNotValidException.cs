/*
 * Carries a creation mode that failed validation, and ToString reports it through ExceptionData.
 * Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsCreationModeNotValidException : ElectronicProductsBaseException
    {
        private int _Mode = int.MinValue;

        public ElectronicProductsCreationModeNotValidException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// The byte argument widens into the int field, so Mode lies in 0 to 255 and never equals
        /// int.MinValue. Any mode from this constructor, 0 included, is therefore printed, and only
        /// the parameterless constructor leaves Mode out.
        /// </summary>
        public ElectronicProductsCreationModeNotValidException(byte mode, Exception innerException = null) : base(innerException)
        {
            _Mode = mode;
        }

        public int Mode { get { return _Mode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (Mode != int.MinValue)
            {
                eD.AddCustomData("Mode = " + Mode.ToString());
            }


            return eD.ToString();
        }
    }
}
