/*
 * Reports a bad electronic product ID held in a settable property; ToString adds it unless it is
 * the -255 marker.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicProducts
{
    public class OnlineValidationElectronicProductsIDElectronicProductException : Base.OnlineValidationException
    {
        /// <summary>
        /// Backs the IDElectronicProduct property; -255 means no ID, so the first constructor
        /// leaves ToString with no custom line.
        /// </summary>
        int _IDElectronicProducts = -255;

        public OnlineValidationElectronicProductsIDElectronicProductException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationElectronicProductsIDElectronicProductException(int idElectronicProduct, Exception innerException = null)
            : base(innerException)
        {
            this._IDElectronicProducts = idElectronicProduct;
        }

        public int IDElectronicProduct
        {
            get
            {
                return this._IDElectronicProducts;
            }
            set
            {
                this._IDElectronicProducts = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // The label is "ID Electronic Product"; an ID of 42 yields "ID Electronic Product =
            // 42".
            if (this.IDElectronicProduct != -255)
                data.AddCustomData("ID Electronic Product = " + this.IDElectronicProduct.ToString());
            return data.ToString();
        }
    }
}
