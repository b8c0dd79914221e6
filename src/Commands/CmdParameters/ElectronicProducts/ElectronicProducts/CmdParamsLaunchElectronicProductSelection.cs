/*
 * Carries an electronic product and a command, both typed as object, plus a
 * PreselectedElectronicProductType, implementing ICmdParamsLaunchElectronicProduct. GetItem
 * returns the stored product cast to whatever type the caller names.
 */
using Interfaces.Commands;
using Optional;
using Types.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsLaunchElectronicProductSelection : ICmdParamsLaunchElectronicProduct
    {
        private object _ElectronicProduct;
        /// <summary>
        /// Command is untyped here, so the consumer decides what to cast it to.
        /// </summary>
        private object _Command;
        private PreselectedElectronicProductType _PreselectedElectornicProductType;

        public object ElectronicProduct
        {
            get
            {
                return _ElectronicProduct;
            }
            set
            {
                _ElectronicProduct = value;
            }
        }

        public object Command
        {
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
            }
        }

        public PreselectedElectronicProductType PreselectedElectronicProductType
        {
            get
            {
                return _PreselectedElectornicProductType;
            }
            set
            {
                _PreselectedElectornicProductType = value;
            }
        }

        public T GetItem<T>()
        {
            // This is a direct cast. If T does not match the stored object, it throws
            // InvalidCastException. With no product stored, a reference-type T yields null, while
            // a non-nullable value type throws NullReferenceException.
            return (T)_ElectronicProduct;
        }

    }

}
