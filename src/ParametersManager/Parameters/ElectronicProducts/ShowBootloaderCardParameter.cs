/*
 * Builds the parameter for a bootloader card and records the frame type the card is opened from.
 * Two constructors generate a new bootloader entity through the class factory, typed from a list
 * item. The third wraps an existing bootloader. List and CurrentItem are set only by the flat list
 * constructor and can be replaced later through their setters.
 */
namespace ParametersManager.Parameters.ElectronicProducts
{
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.ElectronicProducts;
    using Types.General;
    using Interfaces.ClassFactory;
    using Interfaces.UI.ElectronicProducts.Bootloaders;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.Views;
    using Conversions.ElectronicProducts.Bootloaders;

    public class ShowBootloaderCardParameter: BaseParameter
    {
        private IClassFactory _ClassFactory;
        private IBootloader _Bootloader;
        private UIBehaviour _Behaviour;
        private IBootloaderListItems _List;
        private IBootloaderListItem _CurrentItem;
        private FrameType _ShowFromFrameType;

        /// <summary>
        /// Multi-level path: the type is read from the nested BootloaderListItem, and the behaviour
        /// is the caller's. List and CurrentItem stay null.
        /// </summary>
        public ShowBootloaderCardParameter(IClassFactory classFactory, IBootloaderListItemMultiLevel currentBootloaderListItem,
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _ClassFactory = classFactory;
            // Depends on _ClassFactory being assigned on the previous line, since the ClassFactory
            // property reads that field.
            _Bootloader = ClassFactory.Entities.GenerateEntity<IBootloader>();
            _Bootloader.BootloaderType = BootloaderListConversions.BootloaderListItemTypeToBootloaderType(currentBootloaderListItem.BootloaderListItem.ItemType);
            _Behaviour = behaviour;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Flat list path: behaviour is fixed to Add, and the list and current item are stored for
        /// the card.
        /// </summary>
        public ShowBootloaderCardParameter(IClassFactory classFactory, IBootloaderListItems list, IBootloaderListItem currentItem, FrameType showFromFrameType)
        {
            _ClassFactory = classFactory;
            _Bootloader = ClassFactory.Entities.GenerateEntity<IBootloader>();
            _Bootloader.BootloaderType = BootloaderListConversions.BootloaderListItemTypeToBootloaderType(currentItem.ItemType);
            _Behaviour = UIBehaviour.Add;
            _CurrentItem = currentItem;
            _List = list;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Existing-bootloader path: nothing is generated, and ClassFactory, List and CurrentItem
        /// remain null.
        /// </summary>
        public ShowBootloaderCardParameter(IBootloader bootloader,
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _Bootloader = bootloader;
            _Behaviour = behaviour;
            _ShowFromFrameType = showFromFrameType;
        }        

        public IBootloaderListItems List
        {
            get => _List;

            set => _List = value;
        }
        public IBootloaderListItem CurrentItem
        {
            get => _CurrentItem;

            set => _CurrentItem = value;
        }
        public IClassFactory ClassFactory => _ClassFactory;
        public IBootloader Bootloader => _Bootloader;
        public UIBehaviour Behaviour => _Behaviour;
        public FrameType ShowFromFrameType => _ShowFromFrameType;
    }
}
