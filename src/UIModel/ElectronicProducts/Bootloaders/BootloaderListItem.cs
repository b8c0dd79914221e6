using System.ComponentModel;
using Conversions.ElectronicProducts.Bootloaders;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using Types.ElectronicProducts.BootloaderList;
using Types.UI;
using Utilities;

namespace UIModel.ElectronicProducts.Bootloaders
{
    /// <summary>
    /// A bootloader row of the bootloader list, showing the bootloader's values and relaying its
    /// changes. BootloaderListItemNode is the header row of a bootloader type, with no bootloader.
    /// </summary>
    public class BootloaderListItem : PropertyChangedNotifierSource, IBootloaderListItem
    {
        private readonly IBootloader _Bootloader;
        private readonly int _ID;
        private ListNodeState _NodeState;

        public BootloaderListItem(IClassFactory classFactory, IBootloader bootloader)
            : this(BootloaderListConversions.BootloaderTypeToBootloaderListItemType(bootloader.BootloaderType), bootloader.ID)
        {
            _Bootloader = bootloader;
            _Bootloader.OnChanged += OnSourceChanged;
        }

        protected BootloaderListItem(BootloaderListItemType itemType, int id)
        {
            ItemType = itemType;
            _ID = id;
        }

        public BootloaderListItemType ItemType { get; }

        public object Item => _Bootloader;

        public int ID => _Bootloader?.ID ?? _ID;

        /// <summary>
        /// A header row shows the name of its bootloader type.
        /// </summary>
        public string Name => _Bootloader != null ? _Bootloader.Name : BootloaderListConversions.BootloaderListItemTypeToString(ItemType);

        public string Notes => _Bootloader?.Notes;

        public string Filename => _Bootloader?.Filename;

        public bool Active => _Bootloader?.Active ?? false;

        public bool Deleted => _Bootloader?.Deleted ?? false;

        public bool Assigned => _Bootloader?.Assigned ?? false;

        public IElectronicProductCreationInformation CreationInformation => _Bootloader?.CreationInformation;

        public IElectronicProductVersion VersionInformation => _Bootloader?.Version;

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

        public ICmdParamsBootloaderListChangeNodeState CmdParamsChangeNodeState { get; set; }

        public ICommandBase CmdCreateBootloader { get; set; }

        public ICmdParamsBootloaderListCreateBootloader CmdParamsCreateBootloader { get; set; }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // The bootloader's property names match this row's, so they are passed on as they are.
            Changed(e.PropertyName);
            Changed(nameof(Item));
        }
    }
}
