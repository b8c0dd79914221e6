using System;
using Commands.CKeyList;
using Commands.CmdParameters.Fields;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services.ApplicationContext;
using Messages.CKeyList;
using MessagesManager.Messages.CKeyList;
using ViewModels.Base;

namespace ViewModels.CKeyCard
{
    /// <summary>
    /// The card of the C key selected in the C key list: it shows the key selected when it is
    /// built, then each key the list asks to show. An edited name or description is saved through
    /// the update field command, under the ids the server's SetCKeyField procedure gives them; a
    /// refused edit, or one whose conflict kept the stored value, shows that value again.
    /// </summary>
    public class VMCKeyCard : VMCardInList<ICKey>
    {
        private const int NameField = 1;
        private const int NotesField = 3;

        public VMCKeyCard(IClassFactory classFactory)
            : base(classFactory, string.Empty)
        {
            CmdUpdateCKeyField = classFactory.Commands.ResolveCommand<CmdUpdateCKeyField>();
            LoadOn<ShowSimpleCKeyCardInListMessage>(m => m.CKey);
            On<CKeyFieldCancelUpdateMessage>(m => Restore(m.IDField, m.DBValue));
            On<CKeyFieldKeepDBFieldValueMessage>(m => Restore(m.IDField, m.DBdValue));
            Element = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().SelectedListItems.SelectedCKey?.Item;
        }

        public ICKey CKey => Element;

        public CmdUpdateCKeyField CmdUpdateCKeyField { get; }

        public string Name
        {
            get => CKey?.Name;
            set => UpdateField(NameField, CKey.Name, value, v => CKey.Name = v);
        }

        public string Notes
        {
            get => CKey?.Notes;
            set => UpdateField(NotesField, CKey.Notes, value, v => CKey.Notes = v);
        }

        private void UpdateField(int field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            CmdUpdateCKeyField.Execute(new CmdParamsUpdateEntityField { ID = CKey.ID + ";" + field, IDField = field, OldValue = oldValue, NewValue = newValue, Entity = CKey });
        }

        private void Restore(int idField, object value)
        {
            if (CKey == null)
            {
                return;
            }

            switch (idField)
            {
                case NameField: CKey.Name = (string)value; break;
                case NotesField: CKey.Notes = (string)value; break;
            }

            Reread();
        }
    }
}
