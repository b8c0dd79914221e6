using System;
using System.Collections.Generic;
using Commands.CmdParameters.Fields;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Messages.Systems;
using MessagesManager.Messages.Systems;
using Optional.Unsafe;
using Types.Entities.Systems;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames.Cards
{
    /// <summary>
    /// The card of the system selected in the system list, with the phone codes its fields offer.
    /// An edited field of the system or of its customer is saved through its update field command;
    /// a refused edit puts the stored value back.
    /// </summary>
    public class VMSystemCardInList : VMCardInList<ISystem>
    {
        /// <summary>
        /// The customer fields the card edits, as the server's customer field update numbers them.
        /// </summary>
        public const int CustomerNameField = 1;
        public const int CustomerEmailField = 3;

        private readonly IInternationalPhoneCodesService _phoneCodesService;
        private readonly SubscriptionCache _subscriptions;

        public VMSystemCardInList(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService)
            : base(classFactory, string.Empty)
        {
            // The element is announced under no name, so every field of the card is read again.
            _phoneCodesService = phoneCodesService;
            CmdUpdateSystemField = classFactory.Commands.ResolveCommand<CmdUpdateSystemField>();
            // The customer field command needs the card's phone codes, which the container does not hold.
            CmdUpdateCustomerField = new CmdUpdateCustomerField(phoneCodesService);
            LoadOn<ShowSimpleSystemCardInListMessage>(m => m.System);
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<SystemFieldCancelUpdateMessage>(OnSystemFieldCancelUpdate);
            _subscriptions.Subscribe<CustomerFieldCancelUpdateMessage>(OnCustomerFieldCancelUpdate);
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public ISystem System => Element;

        public ICustomer Customer => System?.Customer.ValueOrDefault();

        public CmdUpdateSystemField CmdUpdateSystemField { get; }

        public CmdUpdateCustomerField CmdUpdateCustomerField { get; }

        public string Project
        {
            get => System?.Project;
            set => UpdateSystemField(SystemField.Project, System.Project, value, v => System.Project = v);
        }

        public string Notes
        {
            get => System?.Notes;
            set => UpdateSystemField(SystemField.Notes, System.Notes, value, v => System.Notes = v);
        }

        public string CustomerName
        {
            get => Customer?.DisplayName;
            set => UpdateCustomerField(CustomerNameField, Customer.DisplayName, value, v => Customer.DisplayName = v);
        }

        public string CustomerEmail
        {
            get => Customer?.Email;
            set => UpdateCustomerField(CustomerEmailField, Customer.Email, value, v => Customer.Email = v);
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose();
        }

        private void UpdateSystemField(SystemField field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            CmdUpdateSystemField.Execute(FieldParams(System, System.ID, System, (int)field, oldValue, newValue));
        }

        private void UpdateCustomerField(int field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            CmdUpdateCustomerField.Execute(FieldParams(System, Customer.ID, Customer, field, oldValue, newValue));
        }

        /// <summary>
        /// The edit of a field of the system or of its customer (the entity of that id), as the
        /// update field commands take it.
        /// </summary>
        internal static CmdParamsUpdateEntityField FieldParams(ISystem system, int idEntity, object entity, int field, string oldValue, string newValue)
            => new CmdParamsUpdateEntityField { ID = system.Ref_IDInstallation + ";" + idEntity, IDField = field, OldValue = oldValue, NewValue = newValue, Entity = entity };

        private void OnSystemFieldCancelUpdate(SystemFieldCancelUpdateMessage message)
        {
            if (message.System != System)
            {
                return;
            }

            switch ((SystemField)message.IDField)
            {
                case SystemField.Project:
                    System.Project = (string)message.Value;
                    Changed(nameof(Project));
                    break;
                case SystemField.Notes:
                    System.Notes = (string)message.Value;
                    Changed(nameof(Notes));
                    break;
            }
        }

        private void OnCustomerFieldCancelUpdate(CustomerFieldCancelUpdateMessage message)
        {
            if (message.Customer != Customer)
            {
                return;
            }

            switch (message.IDField)
            {
                case CustomerNameField:
                    Customer.DisplayName = (string)message.Value;
                    Changed(nameof(CustomerName));
                    break;
                case CustomerEmailField:
                    Customer.Email = (string)message.Value;
                    Changed(nameof(CustomerEmail));
                    break;
            }
        }
    }
}
