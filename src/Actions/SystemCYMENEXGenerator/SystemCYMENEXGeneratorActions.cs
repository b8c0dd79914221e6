using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.Customization;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.SystemCYMENEXGenerator;
using Types.General;
using Types.Views;

namespace Actions.SystemCYMENEXGenerator
{
    /// <summary>
    /// The card of the generator that numbers new systems: it creates the generator when there
    /// is none yet, and edits it otherwise.
    /// </summary>
    public class SystemCYMENEXGeneratorActions : ActionBase, ISystemCYMENEXGeneratorActions
    {
        private readonly IClassFactory _classFactory;

        public SystemCYMENEXGeneratorActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        private ISystemCYMENEXGeneratorService Service => _classFactory.Managers.ServiceManager().GetService<ISystemCYMENEXGeneratorService>();

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        public async Task ShowSystemCYMENEXGeneratorCard()
        {
            var generator = await Service.GetSystemCYMENEXGeneratorAsync();
            var mode = generator == null ? UIBehaviour.Create : UIBehaviour.Update;

            _classFactory.Managers.ParameterManager().AddParameter(new SystemCYMENEXGeneratorCardParameter(generator ?? _classFactory.Entities.GenerateEntity<ISystemCYMENEXGenerator>(), mode));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemCYMENEXGeneratorCard));
        }

        public async Task UpdateAndCloseSystemCYMENEXGeneratorCard(ISystemCYMENEXGenerator systemCYMENEXGenerator, int recordVersion)
        {
            try
            {
                systemCYMENEXGenerator.RecordVersion = await Service.SetSystemCYMENEXGenerateAsync(recordVersion, systemCYMENEXGenerator);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                // Another user saved first: the card shows what is stored now.
                Utils.HandlerConflicts.HandleSystemCYMENEXGeneratorConflict(await Service.GetSystemCYMENEXGeneratorAsync());
                return;
            }

            ChangedAndClosed(systemCYMENEXGenerator);
        }

        public async Task CreateAndCloseSystemCYMENEXGeneratorCard(ISystemCYMENEXGenerator systemCYMENEXGenerator)
        {
            await Service.InitializeSystemCYMENEXGeneratorAsync(systemCYMENEXGenerator);
            ChangedAndClosed(systemCYMENEXGenerator);
        }

        /// <summary>
        /// The card shows the generator as the server holds it after the reset.
        /// </summary>
        public async Task ResetSystemCYMENEXGenerator()
        {
            await Service.ResetSystemCYMENEXGenerator();
            MessageManager.Send(new SystemCYMENEXGeneratorChangedMessage(await Service.GetSystemCYMENEXGeneratorAsync()));
        }

        private void ChangedAndClosed(ISystemCYMENEXGenerator systemCYMENEXGenerator)
        {
            MessageManager.Send(new SystemCYMENEXGeneratorChangedMessage(systemCYMENEXGenerator));
            MessageManager.Send(new CloseViewMessage(ViewType.SystemCYMENEXGeneratorCard));
        }
    }
}
