using System.Windows.Input;
using Commands;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.Programming;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.ProgrammingCard
{
    /// <summary>
    /// The programming options card: how many elements of each kind are marked for programming,
    /// as its opener counted them, and which kinds to program. The program command hands the
    /// choice on and opens the card that programs them.
    /// </summary>
    public class VMProgrammingOptionsCard : VMBase
    {
        private readonly IClassFactory _classFactory;

        public VMProgrammingOptionsCard(IClassFactory classFactory, IParameterManager parameterManager)
        {
            _classFactory = classFactory;
            if (parameterManager.ExistsParameter<ProgrammingElementsOptionsParameter>())
            {
                Options = parameterManager.GetParameter<ProgrammingElementsOptionsParameter>();
                ProgramKeys = Options.ProgramKeys;
                ProgramCyls = Options.ProgramCyls;
                ProgramCKeys = Options.ProgramCKeys;
                ProgramRemotePDs = Options.ProgramRemotePDs;
            }

            CmdProgram = RelayCommand.CreateFrom(_ => Options != null && (ProgramKeys || ProgramCyls || ProgramCKeys || ProgramRemotePDs), _ => Program());
        }

        public ProgrammingElementsOptionsParameter Options { get; }

        public bool ProgramKeys { get; set; }

        public bool ProgramCyls { get; set; }

        public bool ProgramCKeys { get; set; }

        public bool ProgramRemotePDs { get; set; }

        public bool RemoveFullAccessForDynamicKeys { get; set; }

        public ICommand CmdProgram { get; }

        private void Program()
        {
            var choice = new ProgrammingElementsOptionsResultParameter(ProgramKeys, ProgramCyls, ProgramCKeys,
                Options.NrKeys, Options.NrNormalKeys, Options.NumCLIQConnectKeys, Options.NrCyls, Options.NrCylsSides,
                Options.NrCKeys, Options.NrNormalCKeys, Options.NumCLIQConnectCKeys, true,
                ProgramRemotePDs, Options.NrRemotePDs, Options.NrWallPDs, Options.NrMobilePDs)
            {
                RemoveFullAccessForDynamicKeys = RemoveFullAccessForDynamicKeys
            };
            _classFactory.Managers.ParameterManager().AddParameter(choice);
            IMessageManager messageManager = _classFactory.Managers.MessageManager();
            messageManager.Send(new CloseViewMessage(ViewType.ProgrammingOptionsCard));
            messageManager.Send(new OpenViewMessage(ViewType.SimpleProgrammingCard));
        }
    }
}
