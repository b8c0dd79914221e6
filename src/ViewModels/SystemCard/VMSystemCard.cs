using System;
using System.Collections.Generic;
using System.Windows.Input;
using Commands.CmdParameters.Systems;
using Commands.SystemCard;
using Commands.Systems;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Optional.Unsafe;
using ParametersManager.Parameters.SystemList;
using Types.Entities.Systems;
using Types.General;
using ViewModels.Base;
using ViewModels.Frames.Cards;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// The card of a system, with the phone codes and time zones its fields offer. It shows the
    /// system its opener hands over: a new one is created with its customer (and the ID card the
    /// opener read) or discarded; an existing one's project, notes and customer are saved field by
    /// field as they are edited, and OK hands it back as updated. The activation code receipt is
    /// the active system's customer's, so the card offers it when it shows the active system. An
    /// existing system's card offers its customer's data deletion; stopping the processing closes
    /// the active system, so the card offers it, as the receipt, when it shows the active system.
    /// </summary>
    public class VMSystemCard : VMLanguage
    {
        private readonly IInternationalPhoneCodesService _phoneCodesService;

        public VMSystemCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService, ITimeZoneService timeZoneService)
        {
            _phoneCodesService = phoneCodesService;
            TimeZoneService = timeZoneService;

            IParameterManager parameters = classFactory.Managers.ParameterManager();
            if (parameters.ExistsParameter<ShowSystemCardParameter>())
            {
                ShowSystemCardParameter parameter = parameters.GetParameter<ShowSystemCardParameter>();
                System = parameter.System;
                Mode = parameter.Behaviour;
                IsForNotes = parameter.IsForNotes;
                WindowTitle = parameter.WindowTitle;
                IDCardNo = parameter.IDCardNo;
            }

            Customer = Mode == UIBehaviour.Add ? classFactory.Entities.GenerateEntity<ICustomer>() : System?.Customer.ValueOrDefault();

            CmdCreateSystemAndCloseCard = classFactory.Commands.ResolveCommand<CmdCreateSystemAndCloseCard>();
            CmdParamsCreateSystemAndCloseCard = new CmdParamsCreateSystemAndCloseCard { System = System, Customer = Customer, IDCardNo = IDCardNo };
            CmdDiscardCreateNewSystem = classFactory.Commands.ResolveCommand<CmdDiscardCreateNewSystem>();
            CmdUpdateSystemAndCloseCard = classFactory.Commands.ResolveCommand<CmdUpdateSystemAndCloseCard>();
            CmdParamsUpdateSystem = new CmdParamsUpdateSystem { System = System, Customer = Customer, Mode = Mode };
            CmdPrintActivationCodeReport = classFactory.Commands.ResolveCommand<CmdPrintActivationCodeReport>();
            CmdUpdateSystemField = classFactory.Commands.ResolveCommand<CmdUpdateSystemField>();
            CmdUpdateCustomerField = new CmdUpdateCustomerField(phoneCodesService);
            // The customer's data-protection requests, each confirmed by the user first; they take the card's system.
            var indicator = new JobManager.UiProcessIndicator(classFactory.Managers.JobManager());
            ISystemsActions systemsActions = classFactory.Managers.ActionManager().SystemsActions;
            CmdStopProcessingCustomerData = classFactory.Commands.CreateStopProcessingCustomerDataCommand(indicator, classFactory.Dialogs.GenerateMessageDialog(), systemsActions);
            CmdDeleteCustomerPersonalData = classFactory.Commands.CreateDeleteCustomerPersonalDataCommand(indicator, classFactory.Dialogs.GenerateMessageDialog(), systemsActions);
            ISystem active = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem?.System;
            IsActiveSystemsCard = IsExisting && System != null && active != null && active.ID == System.ID && active.Ref_IDInstallation == System.Ref_IDInstallation;
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public ITimeZoneService TimeZoneService { get; }

        public ISystem System { get; }

        public ICustomer Customer { get; }

        public UIBehaviour Mode { get; }

        public bool IsNew => Mode == UIBehaviour.Add;

        public bool IsExisting => !IsNew;

        public bool IsActiveSystemsCard { get; }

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
            set => UpdateCustomerField(VMSystemCardInList.CustomerNameField, Customer.DisplayName, value, v => Customer.DisplayName = v);
        }

        public string CustomerEmail
        {
            get => Customer?.Email;
            set => UpdateCustomerField(VMSystemCardInList.CustomerEmailField, Customer.Email, value, v => Customer.Email = v);
        }

        public bool IsForNotes { get; }

        public string WindowTitle { get; }

        public string IDCardNo { get; }

        public CmdCreateSystemAndCloseCard CmdCreateSystemAndCloseCard { get; }

        public CmdParamsCreateSystemAndCloseCard CmdParamsCreateSystemAndCloseCard { get; }

        public CmdDiscardCreateNewSystem CmdDiscardCreateNewSystem { get; }

        public CmdUpdateSystemAndCloseCard CmdUpdateSystemAndCloseCard { get; }

        public CmdParamsUpdateSystem CmdParamsUpdateSystem { get; }

        /// <summary>
        /// The customer's activation code receipt of the opened system.
        /// </summary>
        public CmdPrintActivationCodeReport CmdPrintActivationCodeReport { get; }

        public CmdUpdateSystemField CmdUpdateSystemField { get; }

        public CmdUpdateCustomerField CmdUpdateCustomerField { get; }

        /// <summary>
        /// Stops the processing of the customer's data; once done, the active system is closed.
        /// </summary>
        public ICommand CmdStopProcessingCustomerData { get; }

        /// <summary>
        /// Deletes the customer's personal data; once done, the customer is read again.
        /// </summary>
        public ICommand CmdDeleteCustomerPersonalData { get; }

        /// <summary>
        /// A new system's fields go to the server with the system.
        /// </summary>
        private void UpdateSystemField(SystemField field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            if (IsExisting)
                CmdUpdateSystemField.Execute(VMSystemCardInList.FieldParams(System, System.ID, System, (int)field, oldValue, newValue));
        }

        private void UpdateCustomerField(int field, string oldValue, string newValue, Action<string> set)
        {
            set(newValue);
            if (IsExisting)
                CmdUpdateCustomerField.Execute(VMSystemCardInList.FieldParams(System, Customer.ID, Customer, field, oldValue, newValue));
        }
    }
}
