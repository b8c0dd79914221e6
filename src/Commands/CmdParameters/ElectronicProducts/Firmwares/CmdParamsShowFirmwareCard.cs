using Interfaces.UI.ElectronicProducts.Firmwares;
using System;
using System.Collections.ObjectModel;
using Types.ElectronicProducts.Firmwares;
using Types.Views;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsShowFirmwareCard
    {
        /// <summary>
        /// ItemType and Firmware are set separately, so the type need not match the object held.
        /// </summary>
        private FirmwareListItemType _ItemType;
        private object _Firmware;
        private ObservableCollection<object> _SelectedItems;
        private Types.General.UIBehaviour _Mode;
        private IFirmwareListItem _CurrentFirmwareListItem;
        /// <summary>
        /// ShowFromFrameType is a value type. When it is unset, it reads as the enum's default
        /// member.
        /// </summary>
        private FrameType _ShowFromFrameType;

        /// <summary>
        /// Type of firmware to show card for
        /// </summary>
        /// <remarks>Used to determine which card to show</remarks>
        public FirmwareListItemType ItemType
        {
            get => _ItemType;
            set => _ItemType = value;
        }

        /// <summary>
        /// The firmware to show
        /// </summary>
        public object Firmware
        {
            get => _Firmware;
            set => _Firmware = value;
        }

        /// <summary>
        /// The selected items, mandatory in delete mode only.
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get => _SelectedItems;
            set => _SelectedItems = value;
        }
        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }
        /// <summary>
        /// Firmware List Item in NavigationFrame
        /// </summary>
        public IFirmwareListItem CurrentFirmwareListItem
        {
            get => _CurrentFirmwareListItem;
            set => _CurrentFirmwareListItem = value;
        }
        /// <summary>
        /// Know from where is called
        /// </summary>
        public FrameType ShowFromFrameType
        {
            get => _ShowFromFrameType;
            set => _ShowFromFrameType = value;
        }

        /// <summary>
        /// Get the firmware, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_Firmware; }
    }
}
