/*
 * Holds the ID of an electronic product that was not found, and ToString reports it through
 * ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductNotFoundException : ElectronicProductsBaseException
    {
        /// <summary>
        /// int.MinValue marks "no ID", so the parameterless constructor adds nothing, while an ID
        /// of 0 is still printed.
        /// </summary>
        private int _ID = int.MinValue;

        public ElectronicProductNotFoundException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductNotFoundException(int id, Exception innerException = null) : base(innerException) 
        {
            _ID = id;
        }

        public int ID { get { return _ID; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (ID != int.MinValue)
            {
                eD.AddCustomData("ID = " + ID.ToString());
            }

            return eD.ToString();
        }
    }
}
