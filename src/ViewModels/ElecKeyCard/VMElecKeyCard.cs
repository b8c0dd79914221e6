using System;
using System.Windows.Input;
using Commands.CmdParameters.Fields;
using Commands.KeyList;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using ViewModels.Base;

namespace ViewModels.ElecKeyCard
{
    /// <summary>
    /// The card of the key selected in a key list: loads the key (through the key service of the
    /// active system) each time the list asks to show it, with the reprogram and delete commands
    /// the screen offers. An edited name or description is saved through the update field
    /// command; a refused edit puts the stored value back. The card's element is announced under
    /// no name, so every field is read again.
    /// </summary>
    public class VMElecKeyCard : VMCardInList<IElectronicKey>
    {
        public VMElecKeyCard(IClassFactory classFactory, Option<IContextOptionCommand> reprogramKey, Option<IContextOptionCommand> deleteSelected)
            : base(classFactory, string.Empty)
        {
            CmdReprogramKey = reprogramKey.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsReprogramKey = reprogramKey.Map(c => c.CommandParameter).ValueOr((object)null);
            CmdDelete = deleteSelected.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsDelete = deleteSelected.Map(c => c.CommandParameter).ValueOr((object)null);
            CmdUpdateElecKeyField = classFactory.Commands.ResolveCommand<CmdUpdateElecKeyField>();
            var serviceManager = classFactory.Managers.ServiceManager();
            LoadOn<ShowSimpleKeyCardInListMessage>(m => serviceManager
                .GetService<IElectronicKeysService>(serviceManager.GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem)
                .GetElectronicKeyByID(m.KeyId));
            On<ElecKeyFieldCancelUpdateMessage>(m => Restore(m.IDField, m.DBValue));
            On<ElecKeyFieldKeepDBFieldValueMessage>(m => Restore(m.IDField, m.DBdValue));
        }

        public IElectronicKey ElectronicKey => Element;

        public ICommand CmdReprogramKey { get; }

        public object CmdParamsReprogramKey { get; }

        public ICommand CmdDelete { get; }

        public object CmdParamsDelete { get; }

        public CmdUpdateElecKeyField CmdUpdateElecKeyField { get; }

        public string Name
        {
            get => ElectronicKey?.Name;
            set => UpdateField(ElectronicKeyField.InternalName, ElectronicKey.Name, value, v => ElectronicKey.Name = v);
        }

        public string Notes
        {
            get => ElectronicKey?.Notes;
            set => UpdateField(ElectronicKeyField.Description, ElectronicKey.Notes, value, v => ElectronicKey.Notes = v);
        }

        private void UpdateField(ElectronicKeyField field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            CmdUpdateElecKeyField.Execute(new CmdParamsUpdateEntityField { ID = ElectronicKey.ID + ";" + (int)field, IDField = (int)field, OldValue = oldValue, NewValue = newValue, Entity = ElectronicKey });
        }

        /// <summary>
        /// A refused edit, or one whose conflict kept the stored value, shows that value again.
        /// </summary>
        private void Restore(int idField, object value)
        {
            if (ElectronicKey == null)
            {
                return;
            }

            switch ((ElectronicKeyField)idField)
            {
                case ElectronicKeyField.InternalName: ElectronicKey.Name = (string)value; break;
                case ElectronicKeyField.Description: ElectronicKey.Notes = (string)value; break;
            }

            Reread();
        }
    }
}
