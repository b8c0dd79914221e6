/*
 * Carries a bootloader type that failed validation, and ToString reports it through ExceptionData.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsBootloaderTypeNotValidException : ElectronicProductsBaseException
    {
        private byte _BootloaderType ;

        /// <summary>
        /// The type is always required here, since there is no parameterless constructor, yet
        /// ToString still omits a value of 0.
        /// </summary>
        public ElectronicProductsBootloaderTypeNotValidException(byte BootloaderType, Exception innerException = null) : base(innerException) 
        {
            _BootloaderType = BootloaderType;
        }

        public byte BootloaderType { get { return _BootloaderType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (BootloaderType != 0)
            {
                eD.AddCustomData("BootloaderType = " + BootloaderType.ToString());
            }

            return eD.ToString();
        }
    }
}
