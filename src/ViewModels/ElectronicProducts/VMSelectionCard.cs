using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.Dialogs;
using Types.General;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts
{
    /// <summary>
    /// What the firmware, bootloader and downloader selection cards share: they list what the
    /// service reads as assignable for the installation's company, and hand the one chosen to
    /// whoever asked for it in a message before their view closes.
    /// </summary>
    public abstract class VMSelectionCard<TRow, TEntity> : VMBase where TRow : class
    {
        private readonly IMessageManager _messages;

        protected VMSelectionCard(IClassFactory classFactory, ViewType viewType, Func<TRow, object> itemOf)
        {
            _messages = classFactory.Managers.MessageManager();
            CompanyCode = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation.AACompanyCode;
            CmdSelect = classFactory.Commands.ResolveRelayCommand(parameter => SelectedItem != null, parameter =>
            {
                HandBack(_messages, (TEntity)itemOf(SelectedItem));
                _messages.Send(new CloseViewMessage(viewType));
            });
        }

        protected AACompanyCode CompanyCode { get; }

        /// <summary>
        /// The row chosen.
        /// </summary>
        public TRow SelectedItem { get; set; }

        /// <summary>
        /// Hands the row chosen back and closes the card.
        /// </summary>
        public IRelayCommand CmdSelect { get; }

        /// <summary>
        /// Ends once the choices are listed.
        /// </summary>
        public Task Loading { get; protected set; }

        protected static async Task LoadAsync(Task<IEntityView<TEntity>> reading, Action<TEntity> add)
        {
            IEntityView<TEntity> view = await reading;
            for (int i = 1; i <= view.Count(); i++)
            {
                add(view.Get(i));
            }
        }

        /// <summary>
        /// Sends the message, of its own type, that hands the entity chosen back.
        /// </summary>
        protected abstract void HandBack(IMessageManager messages, TEntity entity);
    }
}
