/*
 * Board number and version as shorts with a BoardVersionChecked flag, plus Clone, CopyTo and an
 * OnChanged event.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Misc.ElectronicProducts
{
    public interface IElectronicProductBoardInfo
    {
        short Number { set; get; }
        short Version { set; get; }

        bool BoardVersionChecked { set; get; }

        IElectronicProductBoardInfo Clone();
        void CopyTo(IElectronicProductBoardInfo target);

        event PropertyChangedEventHandler OnChanged;
    }
}
