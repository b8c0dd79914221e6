/*
 * Exception holding an optional integer ID, whose ToString reports that ID only when one was
 * actually supplied.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductNotDeletedIsAssignedException : ElectronicProductsBaseException
    {
        /// <summary>
        /// Int32.MinValue marks that no ID was given, so an explicit ID of 0 from the second
        /// constructor still appears in ToString.
        /// </summary>
        private Int32 _ID = Int32.MinValue;

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public ElectronicProductNotDeletedIsAssignedException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductNotDeletedIsAssignedException(Int32 id , Exception innerException = null) : base(innerException)
        {
            _ID = id; 
        }


        public Int32 ID { get { return _ID; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Compares against the sentinel, not zero: the parameterless constructor adds nothing,
            // while ID 5 adds "ID = 5".
            if (this.ID != Int32.MinValue)
            {
                sData.AddCustomData("ID = " + this.ID.ToString());
            }            

            return sData.ToString();
        }        
    }
}
