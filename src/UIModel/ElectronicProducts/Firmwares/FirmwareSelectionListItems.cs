using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Firmwares;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Flat list of firmwares to choose from: each added firmware gets its own row, without header rows.
    /// </summary>
    public class FirmwareSelectionListItems : SelectionListItems<IFirmwareListItem>, IFirmwareSelectionListItems
    {
        private readonly IClassFactory _ClassFactory;

        public FirmwareSelectionListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public void AddFirmware(IFirmware firmware)
        {
            Data.Add(new FirmwareListItem(_ClassFactory, firmware));
        }
    }
}
