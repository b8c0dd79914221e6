/*
 * Signals an electronic product version outside its allowed range; it holds no data and forwards
 * an optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsVersionNotInRangeException : ElectronicProductsBaseException
    {
        public ElectronicProductsVersionNotInRangeException(Exception innerException = null) : base(innerException) { }
    }
}
