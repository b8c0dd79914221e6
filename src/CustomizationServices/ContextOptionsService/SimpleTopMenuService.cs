using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using MessagesManager.Messages.LanguageSelector;
using System.Linq;
using System.Windows.Input;
using Types.Views;

namespace CustomizationServices.ContextOptionsService
{
    /// <summary>
    /// The main window's top menus: one menu a collection type, kept in a TopMenuCollection with the
    /// one shown as its active menu. The key list and the lock chart ask for their menu under their
    /// list type; it is kept under KeyListTopMenu and LockchartTopMenu, the types the show/hide
    /// commands look for.
    /// </summary>
    public class SimpleTopMenuService : ContextOptionService.ContextOptionService, ISimpleTopMenuService
    {
        private ITopMenuCollection _TopMenu;
        private IMessageManager _MessageManager;

        public SimpleTopMenuService(IClassFactory classFactory) : base(classFactory)
        {
            MessageManager.Subscribe<CurrentLanguageHasChangedMessage>(OnCurrentLanguageChanged);
        }

        private IMessageManager MessageManager { get => _MessageManager ??= ClassFactory.Managers.MessageManager(); }

        private ITopMenuCollection TopMenu { get => _TopMenu ??= ClassFactory.Services.Customization.GenerateTopMenuCollection(); }

        public IContextOptionCollection GetSimpleTopMenu(ContextOptionsCollectionType collectionType)
        {
            return GetTopMenuCollection(collectionType);
        }

        public IContextOptionCollection GetTopMenuCollection(ContextOptionsCollectionType collectionType)
        {
            ContextOptionsCollectionType menuType = TopMenuType(collectionType);
            return TopMenu.Items.FirstOrDefault(m => m.ContextOptionsCollectionType == menuType);
        }

        public bool ExistSimpleTopMenu(ContextOptionsCollectionType collectionType)
        {
            return GetTopMenuCollection(collectionType) != null;
        }

        /// <summary>
        /// Builds the menu again, in place of any menu of the same type. An empty menu does not
        /// take the place of an active one that holds options: a frame built of sections, such as
        /// the key list and its groups, shows the menu of the section that has one.
        /// </summary>
        public void AddSimpleTopMenu(ContextOptionsCollectionType collectionType, IUIRestrictionCriteria restrictionCriteria, bool isActiveSimpleTopMenu = false)
        {
            RemoveSimpleTopMenu(collectionType);
            IContextOptionCollection menu = ApplyRestrictions(CreateSimpleTopMenu(TopMenuType(collectionType)), restrictionCriteria);
            TopMenu.Items.Add(menu);
            if (isActiveSimpleTopMenu && (menu.GetNumContextOptions() > 0 || !(TopMenu.ActiveTopMenu?.GetNumContextOptions() > 0)))
            {
                TopMenu.ActiveTopMenu = menu;
            }
        }

        public void RemoveSimpleTopMenu(ContextOptionsCollectionType collectionType)
        {
            IContextOptionCollection menu = GetTopMenuCollection(collectionType);
            if (menu == null)
            {
                return;
            }
            TopMenu.Items.Remove(menu);
            if (TopMenu.ActiveTopMenu == menu)
            {
                TopMenu.ActiveTopMenu = null;
            }
        }

        public void SetActiveSimpleTopMenu(ContextOptionsCollectionType collectionType)
        {
            TopMenu.ActiveTopMenu = GetTopMenuCollection(collectionType);
        }

        public IContextOptionCollection GetActiveSimpleTopMenu()
        {
            return TopMenu.ActiveTopMenu;
        }

        /// <summary>
        /// Enables the whole menu again, then disables what the new criteria restrict.
        /// </summary>
        public void RefreshRestrictionsActiveSimpleTopMenu(IContextOptionCollection simpleTopMenu, IUIRestrictionCriteria restrictionCriteria)
        {
            Enable(simpleTopMenu);
            ApplyRestrictions(simpleTopMenu, restrictionCriteria);
        }

        public IContextOption AddCheckboxMenuItem(IContextOption parent, ContextOptionType contextOptionType)
        {
            IContextOption item = NewContextOption(contextOptionType).SetIsCheckable(true).SetStaysOpenOnClick(true).SetParent(parent);
            parent.SubItems.Add(item);
            return item;
        }

        public IContextOption AddContextSeparator(IContextOption parent)
        {
            IContextOption item = NewContextOption(ContextOptionType.Separator).SetIsSeparator(true).SetParent(parent);
            parent.SubItems.Add(item);
            return item;
        }

        public void SetActiveSimpleTopMenuCommandParameter(ContextOptionType contextOptionType, object cmdParams)
        {
            TopMenu.ActiveTopMenu?.SetContextOptionsCommandParameter(contextOptionType, cmdParams);
        }

        public void SetActiveSimpleTopMenuCommand(ContextOptionType contextOptionType, ICommand cmd)
        {
            TopMenu.ActiveTopMenu?.SetContextOptionsCommand(contextOptionType, cmd);
        }

        public void RefreshLanguage()
        {
            foreach (IContextOptionCollection menu in TopMenu.Items)
            {
                RefreshLanguage(menu);
            }
        }

        private void OnCurrentLanguageChanged(CurrentLanguageHasChangedMessage msg)
        {
            RefreshLanguage();
        }

        private static ContextOptionsCollectionType TopMenuType(ContextOptionsCollectionType collectionType)
        {
            switch (collectionType)
            {
                case ContextOptionsCollectionType.KeyList:
                    return ContextOptionsCollectionType.KeyListTopMenu;
                case ContextOptionsCollectionType.Lockchart:
                    return ContextOptionsCollectionType.LockchartTopMenu;
                default:
                    return collectionType;
            }
        }

        /// <summary>
        /// The key list and lock chart menus hold the show/hide options as check boxes; the other
        /// lists get an empty menu of their type.
        /// </summary>
        private IContextOptionCollection CreateSimpleTopMenu(ContextOptionsCollectionType menuType)
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();
            coll.ContextOptionsCollectionType = menuType;
            if (menuType == ContextOptionsCollectionType.KeyListTopMenu || menuType == ContextOptionsCollectionType.LockchartTopMenu)
            {
                IContextOption showHide = NewContextOption(ContextOptionType.ShowHideOptions);
                AddCheckboxMenuItem(showHide, ContextOptionType.ShowHideMechanicalPositions);
                AddContextSeparator(showHide);
                AddCheckboxMenuItem(showHide, ContextOptionType.ShowHideLostKeys);
                AddCheckboxMenuItem(showHide, ContextOptionType.ShowHideBrokenKeys);
                coll.Add(showHide);
            }
            return coll;
        }

        private static void Enable(IContextOptionCollection contextOptions)
        {
            if (contextOptions == null)
            {
                return;
            }
            for (var i = 0; i < contextOptions.GetNumContextOptions(); i++)
            {
                contextOptions[i].IsEnabled = true;
                Enable(contextOptions[i].SubItems);
            }
        }
    }
}
