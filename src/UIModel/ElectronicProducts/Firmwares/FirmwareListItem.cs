using System.ComponentModel;
using Conversions.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Firmwares;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Types.UI;
using Utilities;

namespace UIModel.ElectronicProducts.Firmwares
{
    /// <summary>
    /// A firmware row of the firmware list, showing the firmware's values and relaying its
    /// changes. FirmwareListItemNode is the header row of a firmware type, with no firmware.
    /// </summary>
    public class FirmwareListItem : PropertyChangedNotifierSource, IFirmwareListItem
    {
        private readonly IFirmware _Firmware;
        private readonly int _ID;
        private ListNodeState _NodeState;

        public FirmwareListItem(IClassFactory classFactory, IFirmware firmware)
            : this(FirmwareListConversions.FirmwareTypeToFirmwareListItemType(firmware.FirmwareType), firmware.ID)
        {
            _Firmware = firmware;
            _Firmware.OnChanged += OnSourceChanged;
        }

        protected FirmwareListItem(FirmwareListItemType itemType, int id)
        {
            ItemType = itemType;
            _ID = id;
        }

        public FirmwareListItemType ItemType { get; }

        public object Item => _Firmware;

        public int ID => _Firmware?.ID ?? _ID;

        public ASICType ASICType => _Firmware?.ASICType ?? default(ASICType);

        /// <summary>
        /// A header row shows the name of its firmware type.
        /// </summary>
        public string Name => _Firmware != null ? _Firmware.Name : FirmwareListConversions.FirmwareListItemTypeToString(ItemType);

        public string Filename => _Firmware?.Filename;

        public string Notes => _Firmware?.Notes;

        public bool Active => _Firmware?.Active ?? false;

        public bool Deleted => _Firmware?.Deleted ?? false;

        public bool Assigned => _Firmware?.Assigned ?? false;

        public int? NumFirmwares => null;

        public IElectronicProductCreationInformation CreationInformation => _Firmware?.CreationInformation;

        public IElectronicProductVersion VersionInformation => _Firmware?.Version;

        public ListNodeState NodeState
        {
            get { return _NodeState; }
            set
            {
                _NodeState = value;
                Changed(nameof(NodeState));
            }
        }

        public ICommandBase CmdChangeNodeState { get; set; }

        public ICmdParamsFirmwareListChangeNodeState CmdParamsChangeNodeState { get; set; }

        public ICommandBase CmdLaunchFirmwareSelection { get; set; }

        public ICmdParamsLaunchFirmwareSelection CmdParamsLaunchFirmwareSelection { get; set; }

        public ICommandBase CmdCreateFirmware { get; set; }

        public ICmdParamsFirmwareListCreateFirmware CmdParamsCreateFirmware { get; set; }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // The firmware's property names match this row's, so they are passed on as they are.
            Changed(e.PropertyName);
            Changed(nameof(Item));
        }
    }
}
