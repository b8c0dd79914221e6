/*
 * Records how a product was created: a creation mode enum, the username and the DateTime, with
 * Clone, CopyTo and an OnChanged event.
 */
using System;
using System.ComponentModel;

using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;

namespace Interfaces.Entities.Misc.ElectronicProducts
{
    public interface IElectronicProductCreationInformation
    {
        // Identity.
        ElectronicProductCreationModeSO Mode { set; get; }
        string Username { set; get; }
        DateTime DateTime { set; get; }

        IElectronicProductCreationInformation Clone();
        void CopyTo(IElectronicProductCreationInformation target);

        event PropertyChangedEventHandler OnChanged;
    }
}
