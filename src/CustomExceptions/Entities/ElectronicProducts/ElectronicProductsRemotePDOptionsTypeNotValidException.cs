/*
 * Carries a remote PD options type that failed validation, and ToString reports it through
 * ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsRemotePDOptionsTypeNotValidException : ElectronicProductsBaseException
    {
        private int _remotePDOptionsType = int.MinValue;

        public ElectronicProductsRemotePDOptionsTypeNotValidException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// The byte argument widens into an int field, so the value is always 0 to 255 and never
        /// matches the int.MinValue skip value. Every value set here is printed, and only the
        /// parameterless constructor omits the line.
        /// </summary>
        public ElectronicProductsRemotePDOptionsTypeNotValidException(byte remotePDOptionsType, Exception innerException = null) : base(innerException)
        {
            _remotePDOptionsType = remotePDOptionsType;
        }

        public int RemotePDOptionsType { get { return _remotePDOptionsType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (RemotePDOptionsType != int.MinValue)
            {
                eD.AddCustomData("RemotePDOptionsType = " + RemotePDOptionsType.ToString());
            }

            return eD.ToString();
        }
    }
}
