using System;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using MessagesManager.Messages.ElectronicProducts;
using MessagesManager.Messages.GeneralDateTime;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.ElectronicProducts;
using Types.General;
using Types.Views;

namespace Actions.PDSetup
{
    /// <summary>
    /// The setup of the local programming device: the port and speed it answers on, kept in this
    /// computer's options and beside the program, and its clock.
    /// </summary>
    public class PDSetupActions : ActionBase, IPDSetupActions
    {
        private readonly IClassFactory _classFactory;

        public PDSetupActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        private ICLIQAPIService CLIQAPIService => _classFactory.Managers.ServiceManager().GetService<ICLIQAPIService>();

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        public Task ShowPDSetupCard(UIBehaviour behaviour, IProgrammingDeviceOptions programmingDeviceOptions)
        {
            _classFactory.Managers.ParameterManager().AddParameter(new ShowPDSetupParameter(behaviour, programmingDeviceOptions));
            MessageManager.Send(new OpenViewMessage(ViewType.PDSetup));
            return Task.CompletedTask;
        }

        /// <summary>
        /// The device is used on the chosen port from now on, and the port is kept for this
        /// computer: in its options, and in the cache file beside the program, which the next start
        /// reads before anyone signs in.
        /// </summary>
        public IProgrammingDeviceOptions UpdatePDSetupAndCloseCard(UIBehaviour behaviour, IProgrammingDeviceOptions programmingDeviceOptions)
        {
            CLIQAPIService.SetComPortSettings(programmingDeviceOptions.CommPort, programmingDeviceOptions.CommSpeed);
            string idComputer = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Computer.IDComputer;
            IComputerSetupOptions computer = _classFactory.Managers.ServiceManager().GetService<ISetupOptionsService>().ComputerOptions;
            _ = computer.SaveLocalPDComputerSetupOptionsAsync(idComputer, programmingDeviceOptions.CommPort, programmingDeviceOptions.CommSpeed);
            IComputerSetupOptionsLocalPD kept = _classFactory.Services.Customization.GenerateComputerSetupOptionsLocalPD();
            kept.Port = programmingDeviceOptions.CommPort;
            kept.PortSpeed = programmingDeviceOptions.CommSpeed;
            computer.CreateLocalPDSettingsCacheFile(kept);

            MessageManager.Send(new PDSetupOptionsChangedMessage(programmingDeviceOptions));
            MessageManager.Send(new CloseViewMessage(ViewType.PDSetup));
            return programmingDeviceOptions;
        }

        public void UpdateTimePDSetup(IProgrammingDeviceOptions programmingDeviceOptions)
        {
            CLIQAPIService.WriteLocalPDTime(programmingDeviceOptions.PDDateTime);
            MessageManager.Send(new PDSetupOptionsChangedMessage(programmingDeviceOptions));
        }

        public void SelectPDDateTime(DateTime PDDateTime)
        {
            MessageManager.Send(new DateTimeChangedMessage(PDDateTime));
        }

        /// <summary>
        /// Tries each port at each speed until the device answers; the first pair that answers is
        /// kept in the options. One capture runs at a time (the job tells the command so).
        /// </summary>
        public async Task CapturingPortPDSetupAsync(IProgrammingDeviceOptions programmingDeviceOptions)
        {
            IJobManager jobManager = _classFactory.Managers.JobManager();
            IJob job = jobManager.StartJob(JobType.PDSetupCapturingPort);
            try
            {
                ICLIQAPIService cliqApi = CLIQAPIService;
                await Task.Run(() =>
                {
                    foreach (int port in cliqApi.GetComPortList())
                    {
                        foreach (int speed in cliqApi.GetComPortSpeedList())
                        {
                            if (cliqApi.CheckCommunication(port, speed))
                            {
                                programmingDeviceOptions.CommPort = port;
                                programmingDeviceOptions.CommSpeed = speed;
                                return;
                            }
                        }
                    }
                });
            }
            finally
            {
                jobManager.FinalizeJob(job);
                MessageManager.Send(new EndCapturingPortMessage());
            }

            MessageManager.Send(new PDSetupOptionsChangedMessage(programmingDeviceOptions));
        }
    }
}
