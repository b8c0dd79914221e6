using System.Collections.ObjectModel;
using System.Linq;
using Commands.CmdParameters.ElectronicProducts;
using Commands.CmdParameters.Fields;
using Commands.ElectronicProducts;
using Commands.PDList;
using DataModel.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using MessagesManager.Messages.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts;
using Types.General;
using UIModel;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.PDSetup
{
    /// <summary>
    /// The setup card of the local programming device: the port it answers on. Opened as a card,
    /// it takes the mode and the device options its opener hands it; without them, as the personal
    /// settings frame, it starts from the port the program uses. A port chosen is this computer's
    /// at once; OK sets the device on it and closes the card.
    /// </summary>
    public class VMPDSetupCard : VMLanguage
    {
        /// <summary>
        /// The computer option field of the port, as CmdUpdatePDSetupField writes it.
        /// </summary>
        private const int PortFieldId = 1;

        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;

        public VMPDSetupCard(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            IParameterManager parameters = classFactory.Managers.ParameterManager();
            ShowPDSetupParameter parameter = parameters.ExistsParameter<ShowPDSetupParameter>() ? parameters.GetParameter<ShowPDSetupParameter>() : null;
            IApplicationContextServiceLocalPDSettings localPD = ApplicationContextService.LocalPDSettings;
            CmdParamsUpdatePDSetup = new CmdParamsUpdatePDSetup
            {
                Mode = parameter?.Mode ?? UIBehaviour.Edit,
                ProgrammingDeviceOptions = parameter?.ProgrammingDeviceOptions ?? new ProgrammingDeviceOptions(classFactory) { CommPort = localPD.Port, CommSpeed = localPD.Speed }
            };
            Ports = new ObservableCollection<string>(classFactory.Managers.ServiceManager().GetService<ICLIQAPIService>().GetComPortList().Select(PortName));
            CmdUpdatePDSetup = classFactory.Commands.ResolveCommand<CmdUpdatePDSetup>();
            CmdUpdatePDSetupField = classFactory.Commands.ResolveCommand<CmdUpdatePDSetupField>();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<PDSetupOptionsChangedMessage>(OnPDSetupOptionsChanged);
        }

        private IApplicationContextService ApplicationContextService => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        private IProgrammingDeviceOptions Options => CmdParamsUpdatePDSetup.ProgrammingDeviceOptions;

        /// <summary>
        /// A port as the port field takes it: "COM 4".
        /// </summary>
        private static string PortName(int port) => "COM " + port;

        public ObservableCollection<string> Ports { get; }

        public string Port
        {
            get => PortName(Options.CommPort);
            set
            {
                CmdUpdatePDSetupField.Execute(new CmdParamsUpdateEntityField { IDField = PortFieldId, OldValue = Port, NewValue = value });
                Options.CommPort = ApplicationContextService.LocalPDSettings.Port;
                Changed(nameof(Port));
            }
        }

        public CmdUpdatePDSetup CmdUpdatePDSetup { get; }

        public CmdParamsUpdatePDSetup CmdParamsUpdatePDSetup { get; }

        public CmdUpdatePDSetupField CmdUpdatePDSetupField { get; }

        /// <summary>
        /// The device options set up or read elsewhere are the ones shown from then on.
        /// </summary>
        private void OnPDSetupOptionsChanged(PDSetupOptionsChangedMessage message)
        {
            CmdParamsUpdatePDSetup.ProgrammingDeviceOptions = message.ProgrammingDeviceOptions;
            Changed(nameof(Port));
        }

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
