using Commands.CmdParameters.SystemCYMENEXGenerator;
using Commands.SystemCYMENEXGenerator;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using MessagesManager.Messages.Customization;
using ParametersManager.Parameters.SystemCYMENEXGenerator;
using Types.General;
using UIModel;
using ViewModels.Base;

namespace ViewModels.SystemCYMENEXGenerator
{
    /// <summary>
    /// The card of the generator that numbers new systems, as its opener hands it over: a new
    /// generator is created, an existing one updated, and either can be reset; the card then shows
    /// the generator as the server holds it.
    /// </summary>
    public class VMSystemCYMENEXGeneratorCard : VMBase
    {
        private readonly SubscriptionCache _subscriptions;

        public VMSystemCYMENEXGeneratorCard(IClassFactory classFactory)
        {
            SystemCYMENEXGeneratorCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<SystemCYMENEXGeneratorCardParameter>();
            Mode = parameter.Mode;
            CmdCreateAndCloseSystemCYMENEXGeneratorCard = classFactory.Commands.ResolveCommand<CmdCreateAndCloseSystemCYMENEXGeneratorCard>();
            CmdUpdateAndCloseSystemCYMENEXGeneratorCard = classFactory.Commands.ResolveCommand<CmdUpdateAndCloseSystemCYMENEXGeneratorCard>();
            CmdResetSystemCYMENEXGeneratorCard = classFactory.Commands.ResolveCommand<CmdResetSystemCYMENEXGeneratorCard>();
            Show(parameter.SystemCYMENEXGenerator);
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<SystemCYMENEXGeneratorChangedMessage>(m => Show(m.SystemCYMENEXGenerator));
        }

        public UIBehaviour Mode { get; }

        public bool IsNew => Mode == UIBehaviour.Create;

        public bool IsExisting => !IsNew;

        public ISystemCYMENEXGenerator SystemCYMENEXGenerator { get; private set; }

        public CmdCreateAndCloseSystemCYMENEXGeneratorCard CmdCreateAndCloseSystemCYMENEXGeneratorCard { get; }

        public CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard { get; } = new CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard();

        public CmdUpdateAndCloseSystemCYMENEXGeneratorCard CmdUpdateAndCloseSystemCYMENEXGeneratorCard { get; }

        public CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard { get; } = new CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard();

        public CmdResetSystemCYMENEXGeneratorCard CmdResetSystemCYMENEXGeneratorCard { get; }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose();
        }

        private void Show(ISystemCYMENEXGenerator generator)
        {
            SystemCYMENEXGenerator = generator;
            CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard.SystemCYMENEXGenerator = generator;
            CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard.SystemCYMENEXGenerator = generator;
            CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard.RecordVersion = generator?.RecordVersion ?? 0;
            Changed(nameof(SystemCYMENEXGenerator));
        }
    }
}
