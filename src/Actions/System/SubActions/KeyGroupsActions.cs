using System;
using System.Threading.Tasks;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.GetFieldResults;
using Interfaces.Services;
using Messages.KeyList;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.KeyList;
using ParametersManager.Parameters.KeyList;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.Entities.Systems;
using Types.General;

namespace Actions.System.SubActions
{
    /// <summary>
    /// The key groups of one opened system. Field ids are those the server's key group fields
    /// take; an edit that met another user's edit asks which to keep.
    /// </summary>
    public class KeyGroupsActions : SystemSubActionsBase, IKeyGroupsActions
    {
        public KeyGroupsActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        private IKeyGroupsService KeyGroupsService => Services.KeyGroupsService;

        public async Task ChangeKeyGroupTypeAsync(IKeyGroup keyGroup, int idKeyGroup, KeyGroupType oldKeyGroupType, KeyGroupType newKeyGroupType)
        {
            keyGroup.RecordVersion = await KeyGroupsService.ChangeKeyGroupTypeAsync(idKeyGroup, keyGroup.RecordVersion, oldKeyGroupType, newKeyGroupType);
            keyGroup.KeyGroupType = newKeyGroupType;
            MessageManager.Send(new KeyGroupUpdatedMessage(keyGroup));
        }

        public async Task UpdateKeyGroupFieldAsync(IKeyGroup keyGroup, int idKeyGroup, int idField, object oldValue, object newValue)
        {
            try
            {
                keyGroup.RecordVersion = await KeyGroupsService.SetKeyGroupFieldAsync(idKeyGroup, keyGroup.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleKeyGroupConflict(KeyGroupsService.GetKeyGroupByID(idKeyGroup), keyGroup, idKeyGroup, idField, newValue);
                return;
            }

            MessageManager.Send(new KeyGroupUpdatedMessage(keyGroup));
        }

        public void ShowKeyGroupCard(IKeyGroup keyGroup, UIBehaviour behaviour)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowKeyGroupCardParameter(keyGroup, behaviour));
            MessageManager.Send(new ShowSimpleKeyGroupCardInListMessage(keyGroup.ID, behaviour));
        }

        public IGetKeyGroupFieldResult GetKeyGroupField(int idInstallation, int idSystem, int idKeyGroup, int idField)
        {
            IKeyGroup keyGroup = KeyGroupsService.GetKeyGroupByID(idKeyGroup);
            object value;
            switch ((KeyGroupField)idField)
            {
                case KeyGroupField.InternalName: value = keyGroup.Name; break;
                case KeyGroupField.Description: value = keyGroup.Notes; break;
                default: value = null; break;
            }

            return new FieldResult { IDInstallation = idInstallation, IDSystem = idSystem, IDKeyGroup = idKeyGroup, IDField = idField, Value = value };
        }

        public async Task CreateKeyGroupAsync()
        {
            IKeyGroup keyGroup = await KeyGroupsService.CreateKeyGroupAsync();
            MessageManager.Send(new KeyGroupCreatedMessage(keyGroup));
        }

        public async Task CreateKeyGroupsRangeAsync(int quantity)
        {
            await KeyGroupsService.CreateKeyGroupsRangeAsync(quantity);
            MessageManager.Send(new KeyGroupRangeCreatedMessage(quantity));
        }

        public async Task DeleteKeyGroupAsync(int groupId)
        {
            await KeyGroupsService.DeleteKeyGroupAsync(groupId);
            MessageManager.Send(new KeyGroupDeletedMessage(groupId));
        }

        private class FieldResult : IGetKeyGroupFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDSystem { get; set; }
            public int IDKeyGroup { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
