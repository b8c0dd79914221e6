using Interfaces.ClassFactory;
using Types.ElectronicProducts.Firmwares;

namespace UIModel.ElectronicProducts.Firmwares
{
    /// <summary>
    /// The header row of one firmware type; its node state starts at None.
    /// </summary>
    public class FirmwareListItemNode : FirmwareListItem
    {
        public FirmwareListItemNode(IClassFactory classFactory, FirmwareListItemType nodeType, int id)
            : base(nodeType, id)
        {
        }
    }
}
