/*
 * Builds the parameter for a firmware card and records the frame type the card is opened from. Two
 * constructors generate a new firmware entity through the class factory, typed from a list item.
 * The third wraps an existing firmware. List and CurrentItem are set only by the flat list
 * constructor. ClassFactory stays null on the existing-firmware path.
 */
namespace ParametersManager.Parameters.ElectronicProducts.Firmware
{
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.ElectronicProducts;
    using Types.General;
    using Interfaces.ClassFactory;
    using Interfaces.UI.ElectronicProducts.Firmwares;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.Views;
    using Conversions.ElectronicProducts.Firmwares;
    using Types.ElectronicProducts;
    using Types.ElectronicProducts.Firmwares;

    public class ShowFirmwareCardParameter: BaseParameter
    {
        private IClassFactory _ClassFactory;
        private IFirmware _Firmware;
        private UIBehaviour _Behaviour;
        private IFirmwareListItems _List;
        private IFirmwareListItem _CurrentItem;
        private FrameType _ShowFromFrameType;

        /// <summary>
        /// Multi-level path: the firmware type comes from the nested FirmwareListItem's ItemType,
        /// and the behaviour is the caller's. List and CurrentItem are left null.
        /// </summary>
        public ShowFirmwareCardParameter(IClassFactory classFactory, IFirmwareListItemMultiLevel currentFirmwareListItem,
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _ClassFactory = classFactory;
            // _ClassFactory is assigned just above because the ClassFactory property reads that
            // field; swapping the two lines would fail on null.
            _Firmware = ClassFactory.Entities.GenerateEntity<IFirmware>();
            _Firmware.FirmwareType = FirmwareListConversions.FirmwareListItemTypeToFirmwareType(currentFirmwareListItem.FirmwareListItem.ItemType);
            // The kind's ASIC: the remote PDs' own, the ASIC2 for the keys and cylinders.
            _Firmware.ASICType = _Firmware.FirmwareType == FirmwareType.WallPD || _Firmware.FirmwareType == FirmwareType.MobilePD ? ASICType.RemotePD : ASICType.ASIC2;
            _Behaviour = behaviour;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Flat list path: behaviour is always Add, and the list and current item are kept. Unlike
        /// the multi-level constructor, this one does not set ASICType.
        /// </summary>
        public ShowFirmwareCardParameter(IClassFactory classFactory, IFirmwareListItems list, IFirmwareListItem currentItem, FrameType showFromFrameType)
        {
            _ClassFactory = classFactory;
            _Firmware = ClassFactory.Entities.GenerateEntity<IFirmware>();
            _Firmware.FirmwareType = FirmwareListConversions.FirmwareListItemTypeToFirmwareType(currentItem.ItemType);
            _Behaviour = UIBehaviour.Add;
            _CurrentItem = currentItem;
            _List = list;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Existing-firmware path: no entity is generated, and ClassFactory, List and CurrentItem
        /// remain null.
        /// </summary>
        public ShowFirmwareCardParameter(IFirmware firmware,
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _Firmware = firmware;
            _Behaviour = behaviour;
            _ShowFromFrameType = showFromFrameType;
        }

        public IFirmwareListItems List
        {
            get => _List;

            set => _List = value;
        }
        public IFirmwareListItem CurrentItem
        {
            get => _CurrentItem;

            set => _CurrentItem = value;
        }
        public IClassFactory ClassFactory => _ClassFactory;
        public IFirmware Firmware => _Firmware;
        public UIBehaviour Behaviour => _Behaviour;
        public FrameType ShowFromFrameType => _ShowFromFrameType;
    }
}
