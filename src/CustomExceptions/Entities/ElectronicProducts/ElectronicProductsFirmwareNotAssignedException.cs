/*
 * Exception recording an electronic product ID, reported through ExceptionData with the ID added
 * only when nonzero.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsFirmwareNotAssignedException : ElectronicProductsBaseException
    {
        /// <summary>
        /// Left at 0 by the parameterless constructor, which ToString then treats as no ID at all.
        /// </summary>
        private int _IDElectronicProduct;

        public ElectronicProductsFirmwareNotAssignedException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsFirmwareNotAssignedException(int idElectronicProduct, Exception innerException = null) : base(innerException)
        {
            _IDElectronicProduct = idElectronicProduct;
        }

        public int IDElectronicProduct { get { return _IDElectronicProduct; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // For example, ID 7 adds "ID ElectronicProduct = 7", while ID 0 adds no custom data.
            if (this.IDElectronicProduct != 0)
            {
                sData.AddCustomData("ID ElectronicProduct = " + this.IDElectronicProduct.ToString());
            }

            return sData.ToString();
        }
    }
}
