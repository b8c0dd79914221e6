/*
 * Describes one context option through its collection type, category, option type, parent and
 * sub-items. It also carries display state, text, group, tile size, and a command with its
 * parameter. Every Set and Restrict method returns an IContextOption, which allows calls to be
 * chained. The Restrict methods attach rules by installation type, system type, user type, user
 * right, functionality flag or custom predicate, and the IsRestricted methods test them.
 */
using Interfaces.Services.Users;
using System.ComponentModel;
using System.Windows.Input;
using Types.Entities.Systems;
using Types.General;
using Types.Views;

namespace Interfaces.UI.ContextOptions
{
    public interface IContextOption
    {
        ContextOptionsCollectionType ContextOptionsCollectionType { get; set; }

        CategoryContextOptionsType CategoryType { get; set; }

        ContextOptionType ContextOptionType { get; set; }

        /// <summary>
        /// Read-only, unlike the settable type properties above it.
        /// </summary>
        string ContextOptionAutomationId { get; }

        IContextOption Parent { get; set; }

        IContextOptionCollection SubItems { get; set; }

        bool IsSelected { get; set; }

        bool IsVisible { get; set; }

        bool IsChecked { get; set; }

        bool IsEnabled { get; set; }

        TileSize TileSize { get; set; }

        string Text { get; set; }

        string GroupName { get; set; }

        bool IsCheckable { get; set; }

        bool IsSeparator { get; set; }

        bool StaysOpenOnClick { get; set; }

        object CommandParameter { get; set; }

        ICommand Command { get; set; }

        /// <summary>
        /// A read-only reference to another option of the same contract.
        /// </summary>
        IContextOption ContextOptionResource { get; }

        /// <summary>
        /// Read-only with no setter, unlike Text.
        /// </summary>
        string Hint { get; }

        /// <summary>
        /// Each setter below mirrors a settable property above and returns an IContextOption. This
        /// lets a call such as NewActionPanel(type).SetText(text).SetIsVisible(true) build an
        /// option in one expression.
        /// </summary>
        IContextOption SetText(
            string text);

        IContextOption SetContextOptionsCollectionType(
            ContextOptionsCollectionType contextOptionsCollectionType);

        IContextOption SetCategoryType(
            CategoryContextOptionsType categoryContextOptionsType);

        IContextOption SetIsSelected(
            bool isSelected);

        IContextOption SetIsVisible(
            bool isVisible);

        IContextOption SetIsChecked(
            bool isChecked);

        IContextOption SetIsEnabled(
            bool isEnabled);

        IContextOption SetGroupName(
            string groupName);

        IContextOption SetIsCheckable(
            bool isCheckable);

        IContextOption SetIsSeparator(
            bool isSeparator);

        IContextOption SetStaysOpenOnClick(
            bool staysOpenOnClick);

        /// <summary>
        /// Setting sub-items does not by itself set their Parent; SetParent and the collection's
        /// own Parent property are separate members.
        /// </summary>
        IContextOption SetSubItems(
            IContextOptionCollection subItems);

        IContextOption SetParent(
            IContextOption parent);

        IContextOption SetContextOptionType(
            ContextOptionType contextOptionType);

        IContextOption SetCommand(
            ICommand command);

        IContextOption SetCommandParameter(
            object commandParameter);

        IContextOption SetTileSize(
            TileSize tileSize);

        /// <summary>
        /// The event is declared directly and the interface does not inherit
        /// INotifyPropertyChanged. A reference typed as IContextOption therefore needs a cast
        /// before it can be passed where INotifyPropertyChanged is required.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each restriction kind comes as a single-value overload and an array overload.
        /// </summary>
        IContextOption RestrictForInstallationType(
            InstallationType installationType);

        IContextOption RestrictForInstallationType(
            InstallationType[] installationTypes);

        /// <summary>
        /// The installation type, system type and user type checks take the current value to test
        /// against. The custom function, user right and functionality checks take no argument.
        /// </summary>
        bool IsRestrictedForInstallationType(
            InstallationType installationType);

        /// <summary>
        /// The predicates are typed over IContextOption, so they can inspect any member declared
        /// here.
        /// </summary>
        IContextOption RestrictForCustomFunction(
            System.Predicate<IContextOption> function);

        IContextOption RestrictForCustomFunction(
            System.Predicate<IContextOption>[] functions);

        bool IsRestrictedForCustomFunction();

        IContextOption RestrictForSystemType(
            SystemType systemType);

        IContextOption RestrictForSystemType(
            SystemType[] systemTypes);

        bool IsRestrictedForSystemType(SystemType systemType);

        IContextOption RestrictForUserRight(
            IUserRightItem userRight);

        IContextOption RestrictForUserRight(
            IUserRightItem[] userRights);

        bool IsRestrictedForUserRight();

        /// <summary>
        /// Functionality restrictions take booleans, which are passed by value. Their result is
        /// therefore fixed when the restriction is added, not re-evaluated later.
        /// </summary>
        IContextOption RestrictForFunctionality(
            bool functionalityAllowed);

        IContextOption RestrictForFunctionality(
            bool[] functionalitiesAllowed);

        bool IsRestrictedForFunctionality();

        IContextOption RestrictForUserType(
            Types.Entities.Users.UserType userType);

        /// <summary>
        /// The array parameter is named userType, as it stands.
        /// </summary>
        IContextOption RestrictForUserType(
            Types.Entities.Users.UserType[] userType);

        bool IsRestrictedForUserType(
            Types.Entities.Users.UserType userType);

        /// <summary>
        /// Returns an IContextOption like the setters, so it can end or continue a chain.
        /// </summary>
        IContextOption RefreshLanguage();
    }
}
