/*
 * Drives a card-version editor for opened systems. For admin users, each opened system that is
 * created and whose installation rights allow opening with an ID card has its card info fetched,
 * and that shared result feeds the card id, visibility, stored version and preview. Closing a
 * system resets them to a blank id and version 1. The user edits CardVersion, which is
 * range-checked, and save is enabled only while it differs from the last opened or saved version.
 * After a save call finishes, the edited value is pushed into savedVersions, which disables save
 * again and becomes the value restored when the editor is closed.
 */
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.Services.Functionality;
using Interfaces.Services.IO.LanguagesService;
using OnlineSOs;
using Optional;
using Reactive.Bindings;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Types.Entities.Users;
using ViewModels.Base;

namespace ViewModels.MagneticCard
{
    public class VmCardVersionEditor : VMLanguage
    {
        public const int DefaultCardVersion = 1;

        public const int MinVersion = 1;

        public const int MaxVersion = 99;

        /// <summary>
        /// Card id exposed before any card is opened and after a system is closed.
        /// </summary>
        public static readonly string BlankCardId = string.Empty;

        private static readonly string ArgumentOutOfRangeExceptionMessage =
            $"Card version out of range. Supported range {MinVersion}, {MaxVersion}";

        /// <summary>
        /// Only subscription that runs the save pipeline; without it pressing save would never call
        /// the service.
        /// </summary>
        private readonly IDisposable _onCmdSaveAndCloseSubscription;

        public ReactiveCommand CmdClose { get; } = new ReactiveCommand();

        public VmCardVersionEditor(ILanguagesService languagesService,
                                   ISystemsService systemsService,
                                   IApplicationContextServiceUser userService,
                                   IInstallationRightsService installationRights,
                                   IObservable<ISystem> systemsOpened,
                                   IObservable<Unit> systemsClosed,
                                   Action<Exception> exceptionHandler) :
            base(() => languagesService)
        {
            // Non-admin users get a sequence that never emits, so CardId stays blank, ShowCard
            // stays false and editing stays disabled.
            var openedSystemsCardInfos = userService.AuthenticatedUser.UserType.IsAdmin()
                ? GetOpenedSystemsCardInfos(
                    IsAllowOpeningSystemWithIdCard(systemsOpened, installationRights, exceptionHandler),
                    systemsService,
                    exceptionHandler)
                : Observable.Never<SystemIdCardInfo>();

            CardId = GetCardIds(openedSystemsCardInfos, systemsClosed)
                    .ToReadOnlyReactiveProperty();

            var showCard = IsCardOpened(openedSystemsCardInfos, systemsClosed);

            ShowCard = showCard
                .ToReactiveProperty(false);

            CmdEditCardVersion = new ReactiveCommand(showCard, false);

            var savedVersions = new Subject<int>();

            CardVersion = GetCardVersions(openedSystemsCardInfos, systemsClosed, savedVersions)
                .ToReactiveProperty(DefaultCardVersion);

            CardVersion.SetValidateNotifyError(version =>
                CheckIfCardVersionIsCorrect(version)
                    ? null
                    : ArgumentOutOfRangeExceptionMessage);

            var isSaveEnabled = GetIsSaveEnabled(systemsClosed, openedSystemsCardInfos, savedVersions);

            // IsCardVersionCorrect is read each time isSaveEnabled emits, and since that combines
            // with CardVersion, each edit re-checks the range; e.g. changing 5 to 100 disables
            // save.
            CmdSaveAndClose = new ReactiveCommand(isSaveEnabled.Select(enabled => enabled && IsCardVersionCorrect), true);

            // Presses made while the command cannot execute are dropped; Publish/RefCount lets the
            // preview, editor-open state and save pipeline share one source.
            var onCmdSaveAndClose = CmdSaveAndClose
                .Where(_ => CmdSaveAndClose.CanExecute())
                .Publish()
                .RefCount();

            CardVersionPreview = GetPreviewCardVersions(openedSystemsCardInfos, onCmdSaveAndClose).ToReadOnlyReactiveProperty();

            IsSecurityCardVersionEditorOpen = GetIsSecurityCardVersionEditorOpen(onCmdSaveAndClose).ToReactiveProperty();

            // If the service call fails, the handler gets the error and nothing is pushed, so save
            // stays enabled. If it succeeds or is cancelled, the value then in CardVersion is
            // recorded as saved.
            _onCmdSaveAndCloseSubscription = SetCardVersionOnSave(onCmdSaveAndClose, systemsService, exceptionHandler)
                .Do(_ => savedVersions.OnNext(CardVersion.Value))
                .Subscribe();
        }

        public ReadOnlyReactiveProperty<string> CardId { get; }

        public ReadOnlyReactiveProperty<string> CardVersionPreview { get; }

        public bool IsCardVersionCorrect => CheckIfCardVersionIsCorrect(CardVersion.Value);

        public ReactiveProperty<int> CardVersion { get; }

        public ReactiveProperty<bool> IsSecurityCardVersionEditorOpen { get; }

        public ReactiveCommand CmdEditCardVersion { get; }

        public ReactiveCommand CmdSaveAndClose { get; }

        public ReactiveProperty<bool> ShowCard { get; }

        /// <summary>
        /// Disposing the save subscription stops later presses from reaching the systems service.
        /// </summary>
        public override void Dispose()
        {
            CardId.Dispose();
            CardVersionPreview.Dispose();
            CardVersion.Dispose();
            IsSecurityCardVersionEditorOpen.Dispose();
            CmdEditCardVersion.Dispose();
            CmdSaveAndClose.Dispose();
            CmdClose.Dispose();
            _onCmdSaveAndCloseSubscription.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// The editor opens only on an executable edit press and closes on either close or a
        /// successful save press.
        /// </summary>
        private IObservable<bool> GetIsSecurityCardVersionEditorOpen(IObservable<object> onCmdSaveAndClose) =>
            Observable.Merge(
                Observable.Merge(
                    CmdClose.Select(_ => false),
                    CmdEditCardVersion
                        .Where(_ => CmdEditCardVersion.CanExecute())
                        .Select(_ => true)),
                onCmdSaveAndClose.Select(_ => false));

        /// <summary>
        /// Shows the stored version rather than the one being typed: an opened card's version or
        /// the value at save time, in two digits, starting at "01".
        /// </summary>
        private IObservable<string> GetPreviewCardVersions(IObservable<SystemIdCardInfo> openedSystemsCardInfos,
                                                           IObservable<object> onCmdSaveAndClose)
            => Observable.Merge(
                    openedSystemsCardInfos.Select(systemCardId => systemCardId.CardVersion),
                    onCmdSaveAndClose.Select(_ => CardVersion.Value))
                .Select(FormatVersion)
                .StartWith(FormatVersion(DefaultCardVersion));

        /// <summary>
        /// SelectMany starts a separate service call for each press, so overlapping saves are not
        /// serialized.
        /// </summary>
        private IObservable<Unit> SetCardVersionOnSave(IObservable<object> onCmdSaveAndClose,
            ISystemsService systemsService,
            Action<Exception> exceptionHandler) =>
            onCmdSaveAndClose
                .SelectMany(_ => SetCardVersionSafe(systemsService, exceptionHandler));

        /// <summary>
        /// E.g. card opened with version 3: typing 4 gives true, typing 3 again gives false; a
        /// later save of 4 makes 4 the compared value. CombineLatest stays silent until a card has
        /// been opened.
        /// </summary>
        private IObservable<bool> GetIsSaveEnabled(IObservable<Unit> systemsClosed,
            IObservable<SystemIdCardInfo> openedSystemCardInfos,
            Subject<int> savedVersions)
            => Observable
                .Merge(
                    CardVersion.CombineLatest(
                            openedSystemCardInfos.Select(opened => opened.CardVersion).Merge(savedVersions),
                            (inputVersion, savedVersion) => inputVersion != savedVersion),
                    systemsClosed.Select(_ => false))
                .StartWith(false);

        /// <summary>
        /// CardId and CardVersion are read when the press arrives. Cancellation counts as
        /// completion, so the version is still recorded as saved.
        /// </summary>
        private IObservable<Unit> SetCardVersionSafe(ISystemsService systemsService,
            Action<Exception> exceptionHandler) => systemsService.SetCardVersionAsync(CardId.Value,
                    CardVersion.Value)
                .ToObservable(ReactivePropertyScheduler.Default)
                .Catch<Unit, TaskCanceledException>(ex => Observable.Return(Unit.Default, ReactivePropertyScheduler.Default))
                .Catch(exceptionHandler);

        private static IObservable<bool> IsCardOpened(IObservable<SystemIdCardInfo> openedSystemCardInfos,
            IObservable<Unit> systemsClosed) => Observable
            .Merge(
                openedSystemCardInfos.Select(_ => true),
                systemsClosed.Select(_ => false));

        /// <summary>
        /// Closing the editor re-emits the latest opened or saved version, discarding an unsaved
        /// edit; CombineLatest needs one version before a close press takes effect.
        /// </summary>
        private IObservable<int> GetCardVersions(IObservable<SystemIdCardInfo> openedSystemCardInfos,
            IObservable<Unit> systemsClosed,
            IObservable<int> savedVersions)
        {
            var cardVersions = openedSystemCardInfos.Select(systemCard => systemCard.CardVersion);

            return Observable.Merge(
                cardVersions,
                Observable.Merge(
                    CmdClose.CombineLatest(cardVersions.Merge(savedVersions),
                        (_, version) => version),
                    systemsClosed.Select(_ => DefaultCardVersion)));
        }

        private static IObservable<string> GetCardIds(IObservable<SystemIdCardInfo> openedSystemCardInfos,
            IObservable<Unit> systemsClosed) =>
            Observable.Merge(
                    openedSystemCardInfos.Select(systemCardId => systemCardId.CardId),
                    systemsClosed.Select(_ => BlankCardId))
                .StartWith(BlankCardId);

        /// <summary>
        /// Publish/RefCount shares one card-info fetch per opened system among the several
        /// subscribers instead of each running its own.
        /// </summary>
        private static IObservable<SystemIdCardInfo> GetOpenedSystemsCardInfos(IObservable<ISystem> systemsOpened,
            ISystemsService systemsService, Action<Exception> exceptionHandler)
            =>
                GetCardInfoSafe(systemsService, exceptionHandler, systemsOpened)
                    .SelectMany(cardInfoOptional => cardInfoOptional.ToEnumerable())
                    .Publish()
                    .RefCount();

        /// <summary>
        /// An exception from the rights lookup goes to the handler and this stream then stays
        /// silent, so later opened systems are ignored.
        /// </summary>
        private static IObservable<ISystem> IsAllowOpeningSystemWithIdCard(IObservable<ISystem> systemsOpened,
            IInstallationRightsService installationRights, Action<Exception> exceptionHandler)
            => systemsOpened
                .Where(IsSystemCreated)
                .Select(system =>
                    new
                    {
                        System = system,
                        InstallationRight = installationRights.GetInstallationRightsByID(system.Installation.ID)
                    })
                .Catch(exceptionHandler)
                .Where(systemInstallationRight => systemInstallationRight.InstallationRight.AllowOpeningSystemWithIDCard)
                .Select(systemInstallationRight => systemInstallationRight.System);

        private static bool IsSystemCreated(ISystem system)
        {
            return system.CreationInformation.IsSystemCreated;
        }

        /// <summary>
        /// The Catch is per system, so a failed fetch only drops that system and later systems are
        /// still fetched.
        /// </summary>
        private static IObservable<Option<SystemIdCardInfo>>
            GetCardInfoSafe(ISystemsService systemsService, Action<Exception> exceptionHandler,
                IObservable<ISystem> systemsOpened)
        {
            return systemsOpened.SelectMany(system =>
                systemsService.GetCardInfoAsync(system.SystemNo)
                    .ToObservable(ReactivePropertyScheduler.Default).Catch(exceptionHandler));
        }

        /// <summary>
        /// Inclusive bounds: 1 and 99 are valid, 0 and 100 are not.
        /// </summary>
        private static bool CheckIfCardVersionIsCorrect(int version) => version >= MinVersion &&
                                                                        version <= MaxVersion;

        /// <summary>
        /// Pads to at least two digits: 7 gives "07", 42 gives "42".
        /// </summary>
        private static string FormatVersion(int version) => version.ToString("00");
    }
}
