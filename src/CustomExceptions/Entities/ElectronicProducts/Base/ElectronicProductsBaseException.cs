/*
 * Common base for the electronic product exceptions; it takes an inner exception argument, with no
 * default, and passes it to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts.Base
{
    public class ElectronicProductsBaseException : EntityException
    {
        public ElectronicProductsBaseException(Exception innerException) : base(innerException) { }
    }
}
