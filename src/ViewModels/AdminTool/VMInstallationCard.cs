using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Commands.CmdParameters.Fields;
using Commands.FixedReports;
using Commands.Installations;
using Interfaces.ClassFactory;
using Interfaces.Entities.AdminTool;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.UserControls;
using Interfaces.Services;
using Interfaces.Services.Functionality;
using Messages.Installations;
using ParametersManager.Parameters.Admintool;
using Types;
using Types.Entities.Installations;
using Types.General;
using UIModel;
using ViewModels.Base;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// The card of an installation in the administration tool: the installation its opener hands
    /// it, with the phone codes its fields offer and the list of its rights. A new installation is
    /// created with its first user, its reseller and its rights. Of an installation that exists,
    /// the name and notes are saved field by field as they are edited, and a right is set by its
    /// own command; the value the server last took is kept as the old value, so a refused change
    /// puts it back.
    /// </summary>
    public class VMInstallationCard : VMLanguage
    {
        private readonly IInternationalPhoneCodesService _phoneCodesService;
        private readonly IInstallationRightsService _installationRightsService;
        private readonly SubscriptionCache _subscriptions;

        public VMInstallationCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService)
        {
            _phoneCodesService = phoneCodesService;
            _installationRightsService = classFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            if (!classFactory.Managers.ParameterManager().ExistsParameter<ShowInstallationCardParameter>())
            {
                return;
            }

            var parameter = classFactory.Managers.ParameterManager().GetParameter<ShowInstallationCardParameter>();
            Installation = parameter.Installation;
            if (parameter.Behaviour == UIBehaviour.Add)
            {
                InstallationRights = _installationRightsService.PrepareDefaultInstallationRightsValues(Installation.InstallationType);
                CmdCreateInstallation = classFactory.Commands.ResolveCommand<CmdCreateInstallation>();
                CmdParamsCreateInstallation = new CmdParamsCreateInstallation
                {
                    Installation = Installation,
                    User = classFactory.Entities.GenerateEntity<IUser>(),
                    Reseller = classFactory.Entities.GenerateEntity<IReseller>(),
                    InstallationRights = InstallationRights
                };
                return;
            }

            CmdUpdateInstallationField = classFactory.Commands.ResolveCommand<CmdUpdateInstallationField>();
            _subscriptions.Subscribe<InstallationFieldCancelUpdateMessage>(OnInstallationFieldCancelUpdate);

            CmdPrintResellerActivationCodeReport = classFactory.Commands.ResolveCommand<CmdPrintResellerActivationCodeReport>();
            CmdParamsPrintResellerActivationCodeReport = new CmdParamsPrintResellerActivationCodeReport { Installation = Installation };
            InstallationRights = _installationRightsService.PrepareInstallationRightsValues(Installation.InstallationType, _installationRightsService.GetInstallationRightsByID(Installation.ID));
            foreach (IInstallationRightsItem item in InstallationRights)
            {
                item.CmdSetInstallationRight = classFactory.Commands.ResolveCommand<CmdSetInstallationRight>();
                object value = Value(item.UserControl);
                item.CmdParamSetInstallationRight = new CmdParamsUpdateEntityField { ID = Installation.ID.ToString(), IDField = item.ID, Entity = Installation, OldValue = value, NewValue = value };
            }

            _subscriptions.Subscribe<InstallationRightsUpdateMessage>(OnInstallationRightsUpdated);
            _subscriptions.Subscribe<InstallationRightsCancelUpdateMessage>(OnInstallationRightsCancelUpdate);
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public IInstallation Installation { get; }

        public ObservableCollection<IInstallationRightsItem> InstallationRights { get; }

        public CmdCreateInstallation CmdCreateInstallation { get; }

        /// <summary>
        /// The new installation, its first user and its reseller, as the card edits them.
        /// </summary>
        public CmdParamsCreateInstallation CmdParamsCreateInstallation { get; }

        public CmdUpdateInstallationField CmdUpdateInstallationField { get; }

        public string Name
        {
            get => Installation?.Name;
            set => UpdateInstallationField(InstallationField.Name, Installation.Name, value, v => Installation.Name = v);
        }

        public string Notes
        {
            get => Installation?.Notes;
            set => UpdateInstallationField(InstallationField.Notes, Installation.Notes, value, v => Installation.Notes = v);
        }

        /// <summary>
        /// The activation code receipt of the installation's reseller.
        /// </summary>
        public CmdPrintResellerActivationCodeReport CmdPrintResellerActivationCodeReport { get; }

        public CmdParamsPrintResellerActivationCodeReport CmdParamsPrintResellerActivationCodeReport { get; }

        /// <summary>
        /// The branding code, the one number among the rights, which the card edits in its number box.
        /// </summary>
        public IInstallationRightsItem BrandingCode => InstallationRights?.First(item => item.InstallationRightId == InstallationRightId.BrandingCode);

        /// <summary>
        /// A field never set is saved from empty.
        /// </summary>
        private void UpdateInstallationField(InstallationField field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            CmdUpdateInstallationField.Execute(new CmdParamsUpdateEntityField { ID = Installation.ID.ToString(), IDField = (int)field, OldValue = oldValue ?? string.Empty, NewValue = newValue, Entity = Installation });
        }

        private void OnInstallationFieldCancelUpdate(InstallationFieldCancelUpdateMessage message)
        {
            if (message.Installation != Installation)
            {
                return;
            }

            switch ((InstallationField)message.IDField)
            {
                case InstallationField.Name:
                    Installation.Name = (string)message.Value;
                    Changed(nameof(Name));
                    break;
                case InstallationField.Notes:
                    Installation.Notes = (string)message.Value;
                    Changed(nameof(Notes));
                    break;
            }
        }

        private static object Value(IUserControl control) =>
            control is ICheckBoxUserControl checkBox ? (object)checkBox.IsChecked : ((ITextBoxUserControl)control).Text;

        /// <summary>
        /// The server took the change: what each right shows is now its stored value.
        /// </summary>
        private void OnInstallationRightsUpdated(InstallationRightsUpdateMessage message)
        {
            if (message.IDInstallation != Installation.ID)
            {
                return;
            }

            foreach (IInstallationRightsItem item in InstallationRights)
            {
                item.CmdParamSetInstallationRight.OldValue = item.CmdParamSetInstallationRight.NewValue;
            }
        }

        private void OnInstallationRightsCancelUpdate(InstallationRightsCancelUpdateMessage message)
        {
            if (message.IDInstallation != Installation.ID)
            {
                return;
            }

            foreach (IInstallationRightsItem item in InstallationRights)
            {
                if (!Equals(item.CmdParamSetInstallationRight.OldValue, item.CmdParamSetInstallationRight.NewValue))
                {
                    _installationRightsService.RefreshInstallationRighFieldValue(InstallationRights, item.InstallationRightId, item.CmdParamSetInstallationRight.OldValue);
                }
            }
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose();
        }
    }
}
