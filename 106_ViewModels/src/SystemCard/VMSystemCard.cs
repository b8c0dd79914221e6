using System.Collections.Generic;
using Commands.CmdParameters.Systems;
using Commands.SystemCard;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Optional.Unsafe;
using ParametersManager.Parameters.SystemList;
using Types.General;
using ViewModels.Base;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// The card of a system, with the phone codes and time zones its fields offer. It shows the
    /// system its opener hands over: a new one is created with its customer (and the ID card the
    /// opener read) or discarded, an existing one is handed back as updated.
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
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public ITimeZoneService TimeZoneService { get; }

        public ISystem System { get; }

        public ICustomer Customer { get; }

        public UIBehaviour Mode { get; }

        public bool IsNew => Mode == UIBehaviour.Add;

        public bool IsExisting => !IsNew;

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
    }
}
