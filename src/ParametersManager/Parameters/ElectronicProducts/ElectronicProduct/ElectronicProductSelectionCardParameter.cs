/*
 * Bundles a preselected electronic product type with an untyped command object, so both can be
 * handed to an electronic product selection card as one parameter. Both values come from the
 * constructor and can be replaced later through their setters.
 */
namespace ParametersManager.Parameters.ElectronicProducts.ElectronicProduct
{
    using ParametersManager.Parameters.Base;
    using Types.ElectronicProducts;

    public class ElectronicProductSelectionCardParameter: BaseParameter
    {
        private PreselectedElectronicProductType _PreselectedElectronicProductType;
        /// <summary>
        /// Typed as object, so callers must cast it back to whatever they stored; nothing here
        /// checks or limits what it holds.
        /// </summary>
        private object _Command;

        public ElectronicProductSelectionCardParameter(PreselectedElectronicProductType preselectedType, object command)
        {
            _PreselectedElectronicProductType = preselectedType;
            _Command = command;
        }

        public PreselectedElectronicProductType PreselectedElectronicProductType
        {
            get => _PreselectedElectronicProductType;
            set => _PreselectedElectronicProductType = value;
        }

        public object Command
        {
            get => _Command;
            set => _Command = value;
        }
    }
}
