/*
 * Builds and navigates a tree of fast-button options for one list view at a time.
 * GetFastButtonsCollection replaces the shared _FastButtonCollection with a fresh collection,
 * fills it with a List category and usually an Edit category whose SubItems hold options and
 * nested groups, and keeps what ApplyRestrictions returns. GoToSubItems, BackToParentContextOption
 * and GoToHome then add, remove, show and hide top-level entries of that same collection. Command,
 * parameter and language calls act on it too, so the field must be assigned before any of them
 * runs. A language-change subscription made in the constructor refreshes the texts.
 */
using ContextOptionService;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.LanguageSelector;
using Types.Views;
using System;
using System.Windows.Input;
using Interfaces.UI.Restrictions;

namespace CustomizationServices.ContextOptionsService
{
    public partial class FastButtonsService : ContextOptionService.ContextOptionService, IFastButtonsService
    {
        private readonly Interfaces.ClassFactory.IClassFactory _ClassFactory;
        private Interfaces.Managers.IMessageManager _MessageManager;

        /// <summary>
        /// The single collection that every method here builds, navigates and updates. It starts
        /// null and is assigned by GetFastButtonsCollection, RefreshFastButtonsCollection or the
        /// FastButtonCollection setter; each GetFastButtonsCollection call replaces it with a new
        /// object.
        /// </summary>
        private IContextOptionCollection _FastButtonCollection;

        public FastButtonsService(Interfaces.ClassFactory.IClassFactory classFactory)
            : base(classFactory)
        {
            _ClassFactory = classFactory;
            
            // From construction on, every CurrentLanguageHasChangedMessage refreshes whatever
            // collection the field holds when the message arrives.
            SubscribeToMessages();
        }

        /// <summary>
        /// Asks the class factory for the message manager on first use and caches it. The first
        /// call comes from the constructor, after the base constructor has run, which is why the
        /// lookup goes through the base class's ClassFactory.
        /// </summary>
        private IMessageManager MessageManager
        {
            get
            {
                if (this._MessageManager == null)
                    this._MessageManager = this.ClassFactory.Managers.MessageManager();
                return this._MessageManager;
            }
        }

        /// <summary>
        /// Setting this swaps the collection that navigation, commands and language refresh work
        /// on, the same as RefreshFastButtonsCollection, and it performs no rebuilding or
        /// restriction.
        /// </summary>
        public IContextOptionCollection FastButtonCollection
        {
            get
            {
                return this._FastButtonCollection;
            }
            set
            {
                this._FastButtonCollection = value;
            }
        }

        /// <summary>
        /// Each case calls one builder that fills the new collection in place, then passes the
        /// finished tree to ApplyRestrictions with false as its third argument. Example for
        /// UserList: a List category holding CreateUserDataClip, then an Edit category holding
        /// VCadAccess, which are then restricted by fieldRestrictionCriteria. The builders' own
        /// return values are ignored because they only return the field.
        /// </summary>
        public IContextOptionCollection GetFastButtonsCollection(ContextOptionsCollectionType viewType, IUIRestrictionCriteria fieldRestrictionCriteria)
        {
            // The field is replaced before the switch, so even an unsupported viewType that throws
            // below leaves the field holding this new, empty collection instead of the previous
            // one.
            _FastButtonCollection = ClassFactory.Services.Customization.GenerateContextOptionCollection(null);
            
            switch (viewType)
            {
                case ContextOptionsCollectionType.SystemList:
                    AddFastButtonsToSystemListCategory();
                    // ApplyRestrictions sees the complete tree. Whatever it returns becomes both
                    // the field and the return value, so later navigation and command calls work
                    // on the restricted collection, not on the one just built.
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;
                
                case ContextOptionsCollectionType.KeyList:
                    AddFastButtonsToKeyListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.CylinderList:
                    AddFastButtonsToCylinderListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.UserList:
                    this.AddFastButtonsToUserListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;
                case ContextOptionsCollectionType.DownloaderList:
                    AddFastButtonsToDownloaderListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.BootloaderList:
                    AddFastButtonsToBootloaderListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.CKeyList:
                    AddFastButtonsToCKeyListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.PDList:
                    AddFastButtonsToPDListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.FirmwareList:
                    AddFastButtonsToFirmwareListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.AdminToolUserList:
                    AddFastButtonsToAdminToolUserListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.AdminToolInstallationList:
                    AddFastButtonsToAdminToolInstallationListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.AdminToolDatabaseUpdateList:
                    AddFastButtonsToAdminToolDatabaseUpdateListCategory ();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.AAKeyList:
                    AddFastButtonsToAAKeyListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                case ContextOptionsCollectionType.ElectronicProductList:
                    AddFastButtonsToElectronicProductListCategory();
                    this._FastButtonCollection = ApplyRestrictions(this._FastButtonCollection, fieldRestrictionCriteria, false);
                    return this._FastButtonCollection;

                 // Any ContextOptionsCollectionType without a case above ends here, including
                 // members added to the enum later.
                 default:
                    throw new NotSupportedException();

            }
        }

        

        /// <summary>
        /// Undoes one GoToSubItems step. contextOption is meant to be an item inside an appended
        /// submenu, so its Parent is the top-level entry to remove. Example: after drilling into
        /// the CKeyList KeyType group, passing its BackList item removes KeyType; KeyType's Parent
        /// is the Edit category, and if Edit has no parent, every remaining top-level entry is
        /// shown again.
        /// </summary>
        public void BackToParentContextOption(IContextOption contextOption)
		{
		    if (contextOption == null)
		    {
		        throw new ArgumentNullException(nameof(contextOption));
		    }

		    // Remove's result gates everything: if it reports false because the parent is not a
		    // top-level entry, no entry's visibility changes.
		    if (_FastButtonCollection.Remove(contextOption.Parent))
		    {
		        var submenu = contextOption.Parent;
		        // A submenu whose parent has no parent hangs directly off a root category, so the
		        // whole root level is shown again. A deeper submenu re-shows only the level above
		        // it, which GoToSubItems hid. The removed submenu must itself have a Parent,
		        // because its Parent.Parent is read here.
		        if (submenu.Parent.Parent == null)
		            AllParentCategoriesVisible();
		        else
		            submenu.Parent.IsVisible = true;
		    }
		}

		/// <summary>
		/// Returns to the root level by making every top-level entry visible and removing each one
		/// that has a Parent, which strips all appended submenus in one pass. Example with entries
		/// [List, Edit, KeyType], where KeyType's Parent is Edit: at i=2 KeyType is shown and then
		/// removed; at i=1 and i=0, Edit and List are only shown, provided they have no parent.
		/// </summary>
		public void GoToHome(IContextOption contextOption)
		{
		    if (contextOption == null)
            {
                throw new ArgumentNullException(nameof(contextOption));
            }

            // The loop counts down so that removing entry i shifts only later positions, which
            // have already been visited; counting up would skip the entry that moves into the
            // removed slot.
            for( var i = this._FastButtonCollection.GetNumContextOptions()-1; i >= 0; i--)
            {
                _FastButtonCollection[i].IsVisible = true;

                if (_FastButtonCollection[i].Parent != null)
                {
                    _FastButtonCollection.Remove(_FastButtonCollection[i]);
                }
            }
		}

		/// <summary>
		/// Drills into contextOption by hiding every current top-level entry and appending the
		/// option itself as the only visible one. The appended entry is what
		/// BackToParentContextOption later removes, when it is given one of this option's sub-items
		/// whose Parent is this option.
		/// </summary>
		public void GoToSubItems(IContextOption contextOption)
		{
                if (contextOption == null)
                {
                    throw new ArgumentNullException(nameof(contextOption));
                }

                // Hiding must come before Add, because HideAllCategories loops over the current
                // entries; adding first would hide the option being opened as well.
                HideAllCategories();
                this.FastButtonCollection.Add(contextOption);
                contextOption.IsVisible = true;
        }

        /// <summary>
        /// Delegates to the base class overload with the collection currently in the field, so
        /// after a rebuild only the newest collection is refreshed. OnCurrentLanguageChanged also
        /// ends up here.
        /// </summary>
        public void RefreshLanguage()
        {
            RefreshLanguage(this.FastButtonCollection);
        }


        /// <summary>
        /// The command is applied to the collection object in the field now. A later
        /// GetFastButtonsCollection creates new options in a new collection, so this call does not
        /// reach them, and the command must be set again after each rebuild.
        /// </summary>
        public void SetFastButtonsCommand(ContextOptionType contextOptionType, ICommand cmd)
        {
            _FastButtonCollection.SetContextOptionsCommand(contextOptionType, cmd);
        }

        /// <summary>
        /// Acts on the current collection object only, in the same way as SetFastButtonsCommand.
        /// </summary>
        public void SetFastButtonsCommandParameter(ContextOptionType contextOptionType, object cmdParams)
        {
            _FastButtonCollection.SetContextOptionsCommandParameter(contextOptionType, cmdParams);
        }

        /// <summary>
        /// Adopts a collection built elsewhere as is, with no categories added and no restrictions
        /// applied; all later navigation, command and language calls act on it.
        /// </summary>
        public void RefreshFastButtonsCollection(IContextOptionCollection fastButtonsCollection)
        {
            this._FastButtonCollection = fastButtonsCollection;
        }



        #region Categories Generation

        /// <summary>
        /// All builders below follow this recipe: set the collection's type, set its Text to an
        /// empty string, then add the List category before the Edit category so that List is the
        /// first entry. AdminToolDatabaseUpdateList adds only a List category.
        /// </summary>
        private IContextOptionCollection AddFastButtonsToSystemListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.SystemList;
            _FastButtonCollection.Text = "";
            AddListCategoryToSystemList();
            AddEditCategoryToSystemList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// A root List category with five create options. Each option receives the category as its
        /// Parent through SetParent, and the options appear in the order they are added here.
        /// </summary>
        private void AddListCategoryToSystemList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateSystemDataClip).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateCopyOfSystemDataClip).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateSystemMasterKeyDataClip).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateKeyListClip).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateSystemCylinderListClip).SetParent(category)
            );
        }

        /// <summary>
        /// The Edit category for the system list holds three direct options and no nested group, so
        /// there is no deeper level to navigate to.
        /// </summary>
        private void AddEditCategoryToSystemList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(
                category
            );


            category.SubItems.Add(
                NewContextOption(ContextOptionType.SetChecked)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.SetCPBit).SetParent(category)
            );
            category.SubItems.Add(
                NewContextOption(ContextOptionType.SetSKUData).SetParent(category)
            );
        }

        private IContextOptionCollection AddFastButtonsToKeyListCategory()
        {

            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.KeyList;
            _FastButtonCollection.Text = "";
            AddListCategoryToKeyList();
            AddEditCategoryToKeyList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The key list's List category holds a single create option.
        /// </summary>
        private void AddListCategoryToKeyList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateKeySystemDataClip).SetParent(category)
            );
        }

        private IContextOptionCollection AddFastButtonsToCylinderListCategory()
        {

            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.CylinderList;
            _FastButtonCollection.Text = "";
            AddListCategoryToCylinderList();
            AddEditCategoryToCylinderList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The cylinder list's List category holds a single create option.
        /// </summary>
        private void AddListCategoryToCylinderList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateCylinderSystemDataClip).SetParent(category)
            );

        }

        /// <summary>
        /// The CKeyList builder is the only one here that calls the Edit builder defined directly
        /// below it first in the file; the calls still add List before Edit.
        /// </summary>
        private IContextOptionCollection AddFastButtonsToCKeyListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.CKeyList;
            _FastButtonCollection.Text = "";
            AddListCategoryToCKeyList();
            AddEditCategoryToCKeyList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// Builds a two-level tree. Edit holds a KeyType group and a CPBit option, and KeyType
        /// holds three key-type choices plus a closing BackList item whose Parent is KeyType. That
        /// is the shape BackToParentContextOption expects when it removes the given option's
        /// Parent.
        /// </summary>
        private void AddEditCategoryToCKeyList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(
                category
            );

            // KeyType is kept in a local variable because it is both a child of Edit and the
            // parent of the sub-items added next.
            IContextOption KeyTypeOptions = NewContextOption(ContextOptionType.KeyType).SetParent(category);
            category.SubItems.Add(
                KeyTypeOptions
            );

            KeyTypeOptions.SubItems.Add(
                NewContextOption(ContextOptionType.PaintKeyType).SetParent(KeyTypeOptions)
            );

            KeyTypeOptions.SubItems.Add(
                NewContextOption(ContextOptionType.ChipKeyType).SetParent(KeyTypeOptions)
            );

            KeyTypeOptions.SubItems.Add(
                NewContextOption(ContextOptionType.IbuttonKeyType).SetParent(KeyTypeOptions)
            );

            // BackList is added after the three choices, so it is the last sub-item in the group.
            KeyTypeOptions.SubItems.Add(
                NewContextOption(ContextOptionType.BackList).SetParent(KeyTypeOptions)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CPBit).SetParent(category)
            );

            
        }

        private void AddListCategoryToCKeyList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateCKeyData).SetParent(category)
            );
        }

        private IContextOptionCollection AddFastButtonsToUserListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.UserList;
            _FastButtonCollection.Text = "";
            AddListCategoryToUserList();
            AddEditCategoryToUserList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The user list's Edit category holds one option, VCadAccess.
        /// </summary>
        private void AddEditCategoryToUserList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.VCadAccess).SetParent(category)
                );
        }

        /// <summary>
        /// The user list's List category holds one create option, the same option type the admin
        /// tool user list uses.
        /// </summary>
        private void AddListCategoryToUserList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateUserDataClip).SetParent(category)
                );
        }

        private IContextOptionCollection AddFastButtonsToAdminToolUserListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.AdminToolUserList;
            _FastButtonCollection.Text = "";
            AddListCategoryToAdminToolUserList();
            AddEditCategoryToAdminToolUserList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// Has the same nested shape as the CKeyList Edit category. An AdminToolOptions group holds
        /// three option items and a closing BackList, and AdminToolUpgrade sits beside that group
        /// directly under Edit.
        /// </summary>
        private void AddEditCategoryToAdminToolUserList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(
                category
            );

            // This group is kept in a local variable so that its own SubItems can be filled below,
            // each item parented to it and not to Edit.
            IContextOption OptionsOption = NewContextOption(ContextOptionType.AdminToolOptions).SetParent(category);
            category.SubItems.Add(
                OptionsOption
            );

            OptionsOption.SubItems.Add(
                NewContextOption(ContextOptionType.LicenseKeyOptions).SetParent(OptionsOption)
            );

            OptionsOption.SubItems.Add(
                NewContextOption(ContextOptionType.AdminToolInstallAlertOptions).SetParent(OptionsOption)
            );

            OptionsOption.SubItems.Add(
                NewContextOption(ContextOptionType.ExtendLicenseOptions).SetParent(OptionsOption)
            );

            OptionsOption.SubItems.Add(
                NewContextOption(ContextOptionType.BackList).SetParent(OptionsOption)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.AdminToolUpgrade).SetParent(category)
                );
        }

        /// <summary>
        /// Adds CreateUserDataClip, the same option the user list's List category holds, so both
        /// views offer the same create button.
        /// </summary>
        private void AddListCategoryToAdminToolUserList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateUserDataClip).SetParent(category)
                );

        }

        /// <summary>
        /// The downloader list builder follows the usual order, List and then Edit.
        /// </summary>
        private IContextOptionCollection AddFastButtonsToDownloaderListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.DownloaderList;
            _FastButtonCollection.Text = "";
            AddListCategoryToDownloaderList();
            AddEditCategoryToDownloaderList();
            return _FastButtonCollection;
        }

        private void AddListCategoryToDownloaderList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateDownloaderDataClip).SetParent(category)
                );
        }

        /// <summary>
        /// The downloader Edit category holds a display-options entry and three downloader actions,
        /// all at one level under Edit, with the category as their Parent.
        /// </summary>
        private void AddEditCategoryToDownloaderList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);

            IContextOption OptionsOptions = NewContextOption(ContextOptionType.DownloaderDisplayOptions).SetParent(category);
            category.SubItems.Add(OptionsOptions);

            category.SubItems.Add(
                NewContextOption(ContextOptionType.DownloaderBluetoothSelectCommPort).SetParent(category)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.DownloaderBluetoothSelectActiveUSBNumber).SetParent(category)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.DownloaderState).SetParent(category)
            );
        }


        private IContextOptionCollection AddFastButtonsToBootloaderListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.BootloaderList;
            _FastButtonCollection.Text = "";
            AddListCategoryToBootloaderList();
            AddEditCategoryToBootloaderList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The bootloader List category gets no sub-items, so the collection still starts with a
        /// List entry, but it offers nothing under it.
        /// </summary>
        private void AddListCategoryToBootloaderList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );
        }

        /// <summary>
        /// The bootloader Edit category holds a paired-product options entry and three bootloader
        /// actions, all parented to the category.
        /// </summary>
        private void AddEditCategoryToBootloaderList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);

            IContextOption OptionsOptions = NewContextOption(ContextOptionType.PairedProductOptions).SetParent(category);
            category.SubItems.Add(OptionsOptions);

            category.SubItems.Add(
                NewContextOption(ContextOptionType.BootloaderBluetoothSelectCommPort).SetParent(category)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.BootloaderCreateNewPairing).SetParent(category)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.BootloaderAllowNewPairings).SetParent(category)
            );
        }

        /// <summary>
        /// Shows every current top-level entry, root categories and any appended submenu alike,
        /// without removing anything or touching SubItems. The loop only sets flags, so the count
        /// read once before it stays correct.
        /// </summary>
        private void AllParentCategoriesVisible()
        {
            var size = _FastButtonCollection.GetNumContextOptions();

            for (var i = 0; i < size; i++)
            {
                _FastButtonCollection[i].IsVisible = true;
            }
        }

        /// <summary>
        /// Hides every current top-level entry. This is the first step of GoToSubItems, before the
        /// chosen option is appended as the one visible entry.
        /// </summary>
        private void HideAllCategories()
        {
            var size = _FastButtonCollection.GetNumContextOptions();

            for (var i = 0; i < size; i++)
            {
                _FastButtonCollection[i].IsVisible = false;
            }
        }
        

        #endregion

        /// <summary>
        /// Registers OnCurrentLanguageChanged with the message manager. The constructor calls this
        /// method once, and the lazy MessageManager property fetches the manager on that first
        /// call.
        /// </summary>
        private void SubscribeToMessages()
        {
            this.MessageManager.Subscribe<CurrentLanguageHasChangedMessage>(OnCurrentLanguageChanged);
        }
        
        /// <summary>
        /// The PD list builder follows the usual order, List and then Edit.
        /// </summary>
        private IContextOptionCollection AddFastButtonsToPDListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.PDList;
            _FastButtonCollection.Text = "";
            AddListCategoryToPDList();
            AddEditCategoryToPDList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The PD list's Edit category holds a ProductDownloadOptions group and
        /// PDBluetoothSelectSend. The group holds three display levels followed by a BackList item,
        /// and all four are parented to the group so that back navigation can remove it.
        /// </summary>
        private void AddEditCategoryToPDList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);

            IContextOption OptionsOptions = NewContextOption(ContextOptionType.ProductDownloadOptions).SetParent(category);
            category.SubItems.Add(OptionsOptions);

            OptionsOptions.SubItems.Add(
                NewContextOption(ContextOptionType.DownloaderNoDisplay).SetParent(OptionsOptions)
            );

            OptionsOptions.SubItems.Add(
                NewContextOption(ContextOptionType.DownloaderMinimumDisplay).SetParent(OptionsOptions)
            );

            OptionsOptions.SubItems.Add(
                NewContextOption(ContextOptionType.DownloaderFullDisplay).SetParent(OptionsOptions)
            );

            OptionsOptions.SubItems.Add(
                NewContextOption(ContextOptionType.BackList).SetParent(OptionsOptions)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.PDBluetoothSelectSend).SetParent(category)
                );
        }

        /// <summary>
        /// The PD list's List category holds a single create option.
        /// </summary>
        private void AddListCategoryToPDList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreatePDDataClip).SetParent(category)
            );
        }

        private IContextOptionCollection AddFastButtonsToFirmwareListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.FirmwareList;
            _FastButtonCollection.Text = "";
            AddListCategoryToFirmwareList();
            AddEditCategoryToFirmwareList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The firmware list's List category holds a single create option.
        /// </summary>
        private void AddListCategoryToFirmwareList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateFirmwareDataClip).SetParent(category)
            );
        }

        /// <summary>
        /// The firmware Edit category holds a FirmwareOptions entry and three firmware actions, all
        /// at one level under Edit.
        /// </summary>
        private void AddEditCategoryToFirmwareList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);

            IContextOption OptionsOptions = NewContextOption(ContextOptionType.FirmwareOptions).SetParent(category);
            category.SubItems.Add(OptionsOptions);

            category.SubItems.Add(
                NewContextOption(ContextOptionType.FirmwareBluetoothSelectCommPort).SetParent(category)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.FirmwareResetPDandRestart).SetParent(category)
                );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.FirmwareDFU).SetParent(category)
            );
        }
        
        private IContextOptionCollection AddFastButtonsToElectronicProductListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.ElectronicProductList;
            _FastButtonCollection.Text = "";
            AddListCategoryToElectronicProductList();
            AddEditCategoryToElectronicProductList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// The electronic product list's List category holds a single create option.
        /// </summary>
        private void AddListCategoryToElectronicProductList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateElectronicProductDataClip).SetParent(category)
            );
        }

        /// <summary>
        /// The electronic product Edit category holds an options entry and three actions, all at
        /// one level and parented to the category.
        /// </summary>
        private void AddEditCategoryToElectronicProductList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);
            
            IContextOption OptionsOptions = NewContextOption(ContextOptionType.ElectronicProductOptions).SetParent(category);
            category.SubItems.Add(OptionsOptions);

            category.SubItems.Add(
                NewContextOption(ContextOptionType.ElectronicProductResetPDandRestart).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.ElectronicProductClearPaired).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.ElectronicProductAllowNewPairings).SetParent(category)
            );
        }

        /// <summary>
        /// The installation list gets one option under each category: AdminToolInstallCreationFile
        /// under List and AdminToolInstallOnlineFile under Edit.
        /// </summary>
        private IContextOptionCollection AddFastButtonsToAdminToolInstallationListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.AdminToolInstallationList;
            _FastButtonCollection.Text = "";
            AddListCategoryToAdminToolInstallationList();
            AddEditCategoryToAdminToolInstallationList();
            return _FastButtonCollection;
        }

        private void AddEditCategoryToAdminToolInstallationList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.AdminToolInstallOnlineFile).SetParent(category)
            );
        }

        private void AddListCategoryToAdminToolInstallationList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.AdminToolInstallCreationFile).SetParent(category)
            );
        }

        /// <summary>
        /// Only a List category is added, and that builder gives it no sub-items, so the view
        /// receives a single empty List entry.
        /// </summary>
        private IContextOptionCollection AddFastButtonsToAdminToolDatabaseUpdateListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.AdminToolDatabaseUpdateList;
            _FastButtonCollection.Text = "";
            AddListCategoryToAdminToolDatabaseUpdateList();
            return _FastButtonCollection;
        }

        private void AddEditCategoryToAdminToolDatabaseUpdateList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(
                category
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.AdminToolUpdateDatabase).SetParent(category)
            );
        }

        private void AddListCategoryToAdminToolDatabaseUpdateList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            _FastButtonCollection.Add(
                category
            );
        }

        private IContextOptionCollection AddFastButtonsToAAKeyListCategory()
        {
            _FastButtonCollection.ContextOptionsCollectionType = ContextOptionsCollectionType.AAKeyList;
            _FastButtonCollection.Text = "";
            AddListCategoryToAAKeyList();
            AddEditCategoryToAAKeyList();
            return _FastButtonCollection;
        }

        /// <summary>
        /// Unlike the other builders, the AAKeyList builders fill SubItems before adding the
        /// category to the collection; the entries still end up in the order List and then Edit.
        /// </summary>
        private void AddListCategoryToAAKeyList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.List).SetText(CategoryContextOptionsType.List.ToString());
            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateKeyListList).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.CreateCKeyDataClipMultiMaster).SetParent(category)
    );

            _FastButtonCollection.Add(category);
        }

        /// <summary>
        /// The AAKeyList Edit category holds two options, both parented to the category, before the
        /// category itself is appended.
        /// </summary>
        private void AddEditCategoryToAAKeyList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            category.SubItems.Add(
                NewContextOption(ContextOptionType.SetCustomerAAKeyInfo).SetParent(category)
            );

            category.SubItems.Add(
                NewContextOption(ContextOptionType.AddCKeyMasterMultiMaster).SetParent(category)
            );

            _FastButtonCollection.Add(category);
        }

        /// <summary>
        /// The message's contents are not read; any language change rebuilds the texts of the
        /// current collection.
        /// </summary>
        private void OnCurrentLanguageChanged(CurrentLanguageHasChangedMessage msg)
        {
            RefreshLanguage();
        }
    }
}
