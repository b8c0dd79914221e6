using System;
using System.Windows.Input;
using Commands.CmdParameters.Fields;
using Commands.KeyList;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using ViewModels.Base;

namespace ViewModels.Groups
{
    /// <summary>
    /// The card of the key group selected in the group list: loads the group each time the list
    /// asks to show it, and offers marking all its keys for programming. An edited name or
    /// description is saved through the update field command. The card's element is announced
    /// under no name, so every field is read again.
    /// </summary>
    public class VMKeyGroupCard : VMCardInList<IKeyGroup>
    {
        public VMKeyGroupCard(IClassFactory classFactory, IKeyGroupsService keyGroupsService, IElectronicKeysService electronicKeysService, Option<IContextOptionCommand> markAllForProgramming)
            : base(classFactory, string.Empty)
        {
            CmdMarkAllForProgramming = markAllForProgramming.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsMarkAllForProgramming = markAllForProgramming.Map(c => c.CommandParameter).ValueOr((object)null);
            CmdUpdateKeyGroupField = classFactory.Commands.ResolveCommand<CmdUpdateKeyGroupField>();
            LoadOn<ShowSimpleKeyGroupCardInListMessage>(m => keyGroupsService.GetKeyGroupByID(m.KeyGroupId, true));
            On<KeygroupFieldCancelUpdateMessage>(m => Restore(m.IDField, m.DBValue));
            On<KeygroupFieldKeepDBFieldValueMessage>(m => Restore(m.IDField, m.DBdValue));
        }

        public IKeyGroup KeyGroup => Element;

        public ICommand CmdMarkAllForProgramming { get; }

        public object CmdParamsMarkAllForProgramming { get; }

        public CmdUpdateKeyGroupField CmdUpdateKeyGroupField { get; }

        public string Name
        {
            get => KeyGroup?.Name;
            set => UpdateField(KeyGroupField.InternalName, KeyGroup.Name, value, v => KeyGroup.Name = v);
        }

        public string Notes
        {
            get => KeyGroup?.Notes;
            set => UpdateField(KeyGroupField.Description, KeyGroup.Notes, value, v => KeyGroup.Notes = v);
        }

        private void UpdateField(KeyGroupField field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            CmdUpdateKeyGroupField.Execute(new CmdParamsUpdateEntityField { ID = KeyGroup.ID + ";" + (int)field, IDField = (int)field, OldValue = oldValue, NewValue = newValue, Entity = KeyGroup });
        }

        /// <summary>
        /// An edit whose conflict was cancelled or kept the stored value shows that value again.
        /// </summary>
        private void Restore(int idField, object value)
        {
            if (KeyGroup == null)
            {
                return;
            }

            switch ((KeyGroupField)idField)
            {
                case KeyGroupField.InternalName: KeyGroup.Name = (string)value; break;
                case KeyGroupField.Description: KeyGroup.Notes = (string)value; break;
            }

            Reread();
        }
    }
}
