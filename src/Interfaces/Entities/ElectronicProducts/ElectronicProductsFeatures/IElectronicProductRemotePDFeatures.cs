using System.ComponentModel;

using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;

namespace Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures
{
    /// <summary>
    /// Remote programming device options of an electronic product.
    /// </summary>
    public interface IElectronicProductRemotePDFeatures
    {
        // Identity.
        RemotePDOptionsTypeSO RemotePDOptionsType { set; get; }

        // Has the electronic product Wiegand Code handled as alternative FC codes?
        bool HandleAlternativePDFCodes { get; set; }

        // Methods.
        IElectronicProductRemotePDFeatures Clone();
        void CopyTo(IElectronicProductRemotePDFeatures target);

        event PropertyChangedEventHandler OnChanged;
    }
}
