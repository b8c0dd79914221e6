using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.UI.KeyList;
using MessagesManager.Messages.KeyList;
using Types.Entities.Systems;
using Types.KeyList;
using Types.UI;
using Utilities;

namespace UIModel.KeyList
{
    /// <summary>
    /// A key group or electronic key row of the key list: relays the entity's values; an
    /// electronic key may be marked for programming, which is announced by message. Lost, Broken
    /// and CreationPlace stay at their defaults: neither entity carries them.
    /// </summary>
    public class KeyListItem : PropertyChangedNotifierSource, IKeyListItem
    {
        private readonly IClassFactory _ClassFactory;
        private readonly IKeyGroup _KeyGroup;
        private readonly IElectronicKey _ElectronicKey;
        private bool _SelectedToProgram;
        private bool _CanMarkToProgram;
        private ListNodeState _MechanicalNodeState;
        private ListNodeState _SystemNodeState;
        private ListNodeState _CLIQNodeState;

        public KeyListItem(IClassFactory classFactory, IKeyGroup keyGroup)
        {
            _ClassFactory = classFactory;
            _KeyGroup = keyGroup;
            _KeyGroup.OnChanged += OnSourceChanged;
        }

        public KeyListItem(IClassFactory classFactory, IElectronicKey electronicKey)
        {
            _ClassFactory = classFactory;
            _ElectronicKey = electronicKey;
            _ElectronicKey.OnChanged += OnSourceChanged;
        }

        public KeyListItemType ItemType => _KeyGroup != null ? KeyListItemType.KeyGroup : KeyListItemType.ElectronicKey;

        public object Item => (object)_KeyGroup ?? _ElectronicKey;

        public ISystem System => _KeyGroup != null ? _KeyGroup.System : _ElectronicKey.System;

        public int ID => _KeyGroup?.ID ?? _ElectronicKey.ID;

        public string Name => _KeyGroup != null ? _KeyGroup.Name : _ElectronicKey.Name;

        public int IDSystem => _KeyGroup?.IDSystem ?? _ElectronicKey.IDSystem;

        public string SystemNo => System?.SystemNo;

        public string Project => System?.Project;

        public string Marking => _ElectronicKey?.Marking;

        public string AlternativeMarking => _ElectronicKey?.AlternativeMarking;

        public string Notes => _KeyGroup != null ? _KeyGroup.Notes : _ElectronicKey.Notes;

        public bool Lost => false;

        public bool Broken => false;

        public KeyGroupType KeyGroupType => _KeyGroup?.KeyGroupType ?? _ElectronicKey.ElectronicKeyType;

        public KeyCreationPlace CreationPlace => KeyCreationPlace.Unknown;

        public bool Deleted => _KeyGroup?.Deleted ?? _ElectronicKey.Deleted;

        public IEntityLockings Lockings => _KeyGroup != null ? _KeyGroup.Lockings : _ElectronicKey.Lockings;

        public ICLIQIdentity CLIQIdentity => _KeyGroup != null ? _KeyGroup.CLIQIdentity : _ElectronicKey.CLIQIdentity;

        public ICLIQProgrammingInformation CLIQProgrammingInformation => _ElectronicKey?.CLIQProgrammingInformation;

        public IElectronicProduct ElectronicProductAssigned => _ElectronicKey?.ElectronicProductAssigned;

        /// <summary>
        /// Only electronic keys that are not deleted go to a programming.
        /// </summary>
        public bool AllowToProgram => _ElectronicKey != null && !_ElectronicKey.Deleted;

        public bool CanMarkToProgram
        {
            get { return _CanMarkToProgram; }
            set { _CanMarkToProgram = value; Changed(nameof(CanMarkToProgram)); }
        }

        public bool SelectedToProgram
        {
            get { return _SelectedToProgram; }
            set
            {
                if (value != _SelectedToProgram && AllowToProgram && CanMarkToProgram)
                {
                    _SelectedToProgram = value;
                    _ClassFactory.Managers.MessageManager().Send(new ElecKeySelectedToProgramMessage(this));
                    Changed(nameof(SelectedToProgram));
                }
            }
        }

        public ListNodeState MechanicalNodeState
        {
            get { return _MechanicalNodeState; }
            set { _MechanicalNodeState = value; Changed(nameof(MechanicalNodeState)); }
        }

        public ListNodeState SystemNodeState
        {
            get { return _SystemNodeState; }
            set { _SystemNodeState = value; Changed(nameof(SystemNodeState)); }
        }

        public ListNodeState CLIQNodeState
        {
            get { return _CLIQNodeState; }
            set { _CLIQNodeState = value; Changed(nameof(CLIQNodeState)); }
        }

        public ICmdParamsChangeSystemNodeState CmdParamsChangeSystemNodeState { get; set; }

        public ICommandBase CmdOverdueKeyListChangeSystemNodeState { get; set; }

        public ICommandBase CmdChangeCLIQNodeState { get; set; }

        public ICmdParamsKeyListChangeCLIQNodeState CmdParamsChangeCLIQNodeState { get; set; }

        public ICommandBase CmdCreateKeyGroup { get; set; }

        public ICmdParamsCreateKeyGroup CmdParamsCreateKeyGroup { get; set; }

        public ICommandBase CmdCreateElectronicKey { get; set; }

        public ICmdParamsCreateElectronicKey CmdParamsCreateElectronicKey { get; set; }

        public ICommandBase CmdCreateKeyRange { get; set; }

        public CmdParamsCreateKeyRange CmdParamsCreateKeyRange { get; set; }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // The entities' property names match this row's, so they are passed on as they are.
            Changed(e.PropertyName);
            Changed(nameof(Item));
        }
    }
}
