using System;
using System.Windows.Controls;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.CylinderList;
using OnlineSOs.Enumerations;
using Types.Entities.Users;
using Types.General;
using Types.Views;
using UIModel;
using ViewModels.Base;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    /// <summary>
    /// The cylinder list of a system with the card of the selected cylinder and the list's
    /// commands; cylinder updates and programming are applied to the listed rows in place, a
    /// deleted cylinder reloads the list.
    /// </summary>
    public class VMFCylinderList : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly IMessageManager _messageManager;
        private readonly MarkForProgrammingCylinderObserver _markForProgramming;
        private readonly SubscriptionCache _subscriptionCache;

        public VMFCylinderList(IClassFactory classFactory, ListViewModel<ElementSortingField> list, MarkForProgrammingCylinderObserver markForProgramming, ISystemContext systemContext,
            UserType userType, InstallationType installationType, UserControl cylinderCard, CylinderUpdater cylinderUpdater)
        {
            _classFactory = classFactory;
            _messageManager = classFactory.Managers.MessageManager();
            _markForProgramming = markForProgramming;
            List = list;
            CylinderCard = cylinderCard;
            Commands = new CylinderListCommands(classFactory, systemContext, list, FrameType.CylinderList);
            _subscriptionCache = new SubscriptionCache(_messageManager);
            _subscriptionCache.Subscribe<CylinderUpdatedMessage>(cylinderUpdater.UpdateItemFrom);
            _subscriptionCache.Subscribe<MessagesManager.Messages.Programming.CylinderProgrammedMessage>(cylinderUpdater.Programmed);
            _subscriptionCache.Subscribe<CylinderDeletedMessage>(_ => List.Refresh());
            List.DataSource.SelectedItemChanged += OnSelectedItemChanged;
        }

        public ListViewModel<ElementSortingField> List { get; }

        /// <summary>
        /// The card of the selected cylinder, null with no selection.
        /// </summary>
        public UserControl Frame => List.DataSource.SelectedItem is CylinderListItemViewModel ? CylinderCard : null;

        public UserControl CylinderCard { get; }

        public CylinderListCommands Commands { get; }

        public override void Dispose()
        {
            _subscriptionCache.UnsubscribeAll();
            Commands.Dispose();
            List.DataSource.SelectedItemChanged -= OnSelectedItemChanged;
            List.Dispose();
            _markForProgramming.Clear();
            _classFactory.Frames.RemoveViewModel(CylinderCard);
            base.Dispose();
        }

        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            if (List.DataSource.SelectedItem is CylinderListItemViewModel cylinder)
            {
                _messageManager.Send(new ShowSimpleCylinderCardInListMessage(cylinder.Id, UIBehaviour.RefreshFrame));
            }

            Changed(nameof(Frame));
        }
    }
}
