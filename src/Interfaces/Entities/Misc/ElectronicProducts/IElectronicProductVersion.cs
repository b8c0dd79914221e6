/*
 * Product version as three ints, Major, Minor and Stamp, with Clone, CopyTo and an OnChanged
 * event.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Misc.ElectronicProducts
{
    public interface IElectronicProductVersion
    {
        int Major { set; get; }
        int Minor { set; get; }
        int Stamp { set; get; }

        IElectronicProductVersion Clone();
        void CopyTo(IElectronicProductVersion target);

        event PropertyChangedEventHandler OnChanged;
    }
}
