using System.Threading.Tasks;
using System.Windows.Input;
using Commands;
using Commands.Programming;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.Others;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Programming;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.Programming;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.AAKey;
using ParametersManager.Parameters.Programming;
using Strings;
using Types.Dialogs;
using Types.Entities.General;
using Types.Programming;
using Types.Views;
using UIModel;
using ViewModels.ProgrammingCard.Logic;

namespace ViewModels.ProgrammingCard
{
    /// <summary>
    /// The programming card of one element, as the programming card parameter names it: the
    /// program command runs the programming logic for the element's kind (errors handled, a
    /// duplicated marking offered again), asking for the marking when the element needs one and
    /// the card holds none. A programmed element is announced, its result left in the parameters,
    /// and the card closes once the user is told to remove it. Aborted, the card ends the
    /// programming and lets the abort command close it.
    /// </summary>
    public class VMProgrammingCard : VMSimpleProgrammingCard, IProgrammingResultUiProcessor, IShouldRetryOnDuplicatedMarkingDecision
    {
        private readonly IClassFactory _classFactory;
        private readonly IParameterManager _parameterManager;
        private readonly ISystemContext _systemContext;
        private readonly bool _isReplacementProcess;
        private readonly bool _isPaperKeysProcess;
        private readonly SubscriptionCache _subscriptions;

        public VMProgrammingCard(IClassFactory classFactory, IParameterManager parameterManager)
        {
            _classFactory = classFactory;
            _parameterManager = parameterManager;
            if (parameterManager.ExistsParameter<ShowProgrammingCardParameter>())
            {
                var card = parameterManager.GetParameter<ShowProgrammingCardParameter>();
                ElementID = card.ElementID;
                Name = card.Name;
                Item = card.Item;
                _isReplacementProcess = card.IsReplacementProcess;
                _isPaperKeysProcess = card.IsPaperKeysProcess;
            }

            _systemContext = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;
            Logic = new ExceptionHandlingProgrammingLogic(this, MessageManager, () => Services.ElectronicKeysService, () => Services.CylindersService,
                new RetryWhileMarkingAlreadyExists(
                    new DefaultProgrammingLogic(classFactory.Managers.ServiceManager().GetService<IAAKeysService>(), () => Services.CKeysService, () => Services.RemotePDsService,
                        this, () => Services.ElectronicKeysService, () => Services.CylindersService, new UiProgrammingSteps(this, this)),
                    classFactory.CreateExceptionUtils(), this));
            CmdProgram = RelayCommand.CreateFromAsync(_ => ProgrammingState != ProgrammingActionType.Programming, _ => ProgramAsync());
            CmdAbortProgrammingAndCloseCard = classFactory.Commands.ResolveCommand<CmdAbortProgrammingAndCloseCard>();
            _subscriptions = new SubscriptionCache(MessageManager);
            _subscriptions.Subscribe<ElementIsRemovedMessage>(OnAborted);
        }

        public string Name { get; protected set; }

        public ICommand CmdProgram { get; }

        public CmdAbortProgrammingAndCloseCard CmdAbortProgrammingAndCloseCard { get; }

        protected IProgrammingLogic Logic { get; }

        protected IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        /// <summary>
        /// The services of the system open when the card was made.
        /// </summary>
        protected IServicesCache Services => _systemContext.ServicesCache;

        /// <summary>
        /// A programmed element closes the card.
        /// </summary>
        protected virtual void CloseAfterProgramming()
        {
            MessageManager.Send(new CloseViewMessage(ViewType.ProgrammingCard));
        }

        /// <summary>
        /// The logic method is chosen by the process the card was opened for, else by the kind of
        /// its item.
        /// </summary>
        public virtual Task ProgramAsync()
        {
            if (_isPaperKeysProcess)
                return Logic.ProgramReplacementAAKeyForPaperKeys();
            if (_isReplacementProcess)
                return Logic.ProgramReplacementAAKey();

            switch (Item)
            {
                case IElectronicKey _:
                    return Logic.ProgramElectronicKey();
                case ProgrammingCylinderSide _:
                    return Logic.ProgramCylinder();
                case ICKey _:
                    return Logic.ProgramCKey();
                case IRemotePD _:
                    return Logic.ProgramRemotePD();
                case IAAKey aaKey when aaKey.KeyMode == KeyMode.RKey:
                    return Logic.ProgramRKey();
                case IAAKey _:
                    return Logic.ProgramAAKey();
                default:
                    return Task.CompletedTask;
            }
        }

        /// <summary>
        /// The marking card is shown modally; OK gives its marking, Skip none, and closing it
        /// gives up.
        /// </summary>
        public override bool AskForMarking()
        {
            SetProgrammingState(ProgrammingActionType.SetMarking);
            _parameterManager.AddParameter(new ShowProgrammingMarkingParameter(ElementType(), true));
            MessageManager.Process(new OpenViewMessage(ViewType.SetMarking));
            if (!_parameterManager.ExistsParameter<SetMarkingProgrammingResultParameter>())
            {
                return false;
            }

            var result = _parameterManager.GetParameter<SetMarkingProgrammingResultParameter>();
            _parameterManager.DeleteParameter(result);
            Marking = result.Result == MessageDialogButtonType.OK ? result.Marking : null;
            return result.Result == MessageDialogButtonType.OK || result.Result == MessageDialogButtonType.SKIP;
        }

        public void ShowPinPuk(ISystemKeyProgrammingResult result)
        {
            _parameterManager.AddParameter(new ShowAAKeyPINParameter(result.PIN?.GetData(), result.PUK?.GetData()));
            MessageManager.Process(new OpenViewMessage(ViewType.ShowAAKeyPINCard));
        }

        public void NotifyReplaced()
        {
            _classFactory.Dialogs.GenerateMessageDialog().ShowInformation(StringHelper.StringGroups.StringGroup_Programming.Status_Programmed);
        }

        /// <summary>
        /// The result is left for whoever waits for it, the lists hear of the programmed element,
        /// and the card closes once the user has been told to remove the element.
        /// </summary>
        public void AskToRemove(object result, IBaseParameter parameter)
        {
            _parameterManager.AddParameter(parameter);
            SetProgrammingState(ProgrammingActionType.RemoveElement);
            SendProgrammed();
            _classFactory.Dialogs.GenerateMessageDialog().ShowInformation(StringHelper.StringGroups.StringGroup_Programming.Action_RemoveKey);
            SetProgrammingState(ProgrammingActionType.Done);
            MessageManager.Send(new EndProgrammingMessage());
            CloseAfterProgramming();
        }

        /// <summary>
        /// A new marking is asked for on the next try.
        /// </summary>
        public bool AskIfShouldRetry()
        {
            bool retry = _classFactory.Dialogs.GenerateMessageDialog().ShowQuestion_Yes_No(StringHelper.StringGroups.StringGroup_PinAuthentication.TryAgain) == MessageDialogButtonType.Yes;
            if (retry)
            {
                Marking = null;
            }

            return retry;
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose();
        }

        private void OnAborted(ElementIsRemovedMessage message)
        {
            MessageManager.Send(new EndProgrammingMessage(true));
            MessageManager.Send(new ThreadAbortedProgramMessage(true));
        }

        /// <summary>
        /// The element as its service now holds it.
        /// </summary>
        private void SendProgrammed()
        {
            switch (Item)
            {
                case IElectronicKey _:
                    MessageManager.Send(new ElectronicKeyProgrammedMessage(Services.ElectronicKeysService.GetElectronicKeyByID(ElementID)));
                    break;
                case ProgrammingCylinderSide side:
                    MessageManager.Send(new CylinderProgrammedMessage(Services.CylindersService.GetCylinderByID(ElementID), side));
                    break;
                case ICKey _:
                    MessageManager.Send(new CKeyProgrammedMessage(Services.CKeysService.GetCKeyByID(ElementID)));
                    break;
                case IRemotePD _:
                    MessageManager.Send(new RemotePDProgrammedMessage(Services.RemotePDsService.GetRemotePDByID(ElementID)));
                    break;
                case IAAKey aaKey:
                    MessageManager.Send(new AAKeyProgrammedMessage(aaKey));
                    break;
            }
        }

        private ProgrammingElementType ElementType()
        {
            if (_isReplacementProcess)
                return ProgrammingElementType.ReplacementAAKey;

            switch (Item)
            {
                case IElectronicKey _: return ProgrammingElementType.Key;
                case ProgrammingCylinderSide _: return ProgrammingElementType.Cylinder;
                case ICKey _: return ProgrammingElementType.CKey;
                case IRemotePD _: return ProgrammingElementType.RemotePD;
                case IAAKey _: return ProgrammingElementType.AAKey;
                default: return ProgrammingElementType.Unknown;
            }
        }
    }
}
