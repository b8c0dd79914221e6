using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.System;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Interfaces.GetFieldResults;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Replies;
using Interfaces.UI.Systems;
using ExceptionUtils;
using Messages.Order;
using Messages.Systems;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using MessagesManager.Messages.SystemLoader;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.ViewManager;
using Optional;
using Optional.Unsafe;
using Parameters.Systems;
using ParametersManager.Parameters.SystemInformation;
using ParametersManager.Parameters.SystemList;
using ParametersManager.Parameters.Systems;
using Types.Entities.Misc;
using Types.Entities.Systems;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using UIModel.Customer;
using UIModel.Systems;
using Utilities;
using Validators.SystemIdCards;

namespace Actions.Systems
{
    /// <summary>
    /// Opens, closes, creates and edits systems through the systems and customers services; the
    /// cards and lists hear of each change through the message manager.
    /// </summary>
    public class SystemsActions : ActionBase, ISystemsActions
    {
        private readonly IClassFactory _classFactory;
        private readonly IMagneticCardActions _magneticCardActions;
        private readonly ISystemIdCardValidator _systemIdCardValidator;
        private readonly IInternationalPhoneCodesService _phoneCodesService;
        private readonly IUiProcessIndicator _uiProcessIndicator;

        public SystemsActions(IClassFactory classFactory, IMagneticCardActions magneticCardActions, ISystemIdCardValidator systemIdCardValidator,
            IInternationalPhoneCodesService phoneCodesService, IUiProcessIndicator uiProcessIndicator)
        {
            _classFactory = classFactory;
            _magneticCardActions = magneticCardActions;
            _systemIdCardValidator = systemIdCardValidator;
            _phoneCodesService = phoneCodesService;
            _uiProcessIndicator = uiProcessIndicator;
        }

        #region Dependencies

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        private IParameterManager ParameterManager => _classFactory.Managers.ParameterManager();

        private ISystemsService SystemsService => _classFactory.Managers.ServiceManager().GetService<ISystemsService>();

        private ICustomersService CustomersService => _classFactory.Managers.ServiceManager().GetService<ICustomersService>();

        private IOpenedSystemsCollection OpenedSystems => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems;

        #endregion

        #region Fields of a system or customer

        /// <summary>
        /// The server answers with the new record version; a refused edit puts the old value back
        /// in the card, and one that met another user's edit asks which to keep.
        /// </summary>
        public async Task UpdateSystemFieldAsync(ISystem system, int idInstallation, int idSystem, int idField, object oldValue, object newValue)
        {
            await UpdateSystemAsync(system, idField, oldValue,
                () => SystemsService.SetSystemFieldAsync(idInstallation, idSystem, system.RecordVersion, idField, oldValue, newValue),
                () => Utils.HandlerConflicts.HandleSystemsEditConflict(SystemsService.GetSystemByID(idInstallation, idSystem), system, idInstallation, idSystem, idField, newValue));
        }

        public async Task SetSystemImageAsync(ISystem system, int idInstallation, int idSystem, int recordVersion, object oldImage, object newImage)
        {
            await UpdateSystemAsync(system, (int)SystemField.Image, oldImage,
                () => SystemsService.SetSystemImageAsync(idInstallation, idSystem, recordVersion, oldImage, newImage),
                () => Utils.HandlerConflicts.HandleSystemsImageEditConflict(system, idInstallation, idSystem, recordVersion, (int)SystemField.Image, oldImage, newImage));
        }

        public async Task UpdateSystemCreationDateAsync(ISystem system, int idInstallation, int idSystem, DateTime oldValue, DateTime newValue)
        {
            await UpdateSystemAsync(system, (int)SystemField.CreationInfo, oldValue,
                () => SystemsService.SetSystemCreationDateAsync(idInstallation, idSystem, system.RecordVersion, oldValue, newValue),
                () => Utils.HandlerConflicts.HandleSystemsCreationDateEditConflict(system, idInstallation, idSystem, system.RecordVersion, (int)SystemField.CreationInfo, oldValue, newValue));
            MessageManager.Send(new CurrentSystemCreationInformationUpdatedMessage(system));
        }

        public async Task UpdateSystemTimeZoneAsync(ISystem system, int idInstallation, int idSystem, string oldTimeZone, string newTimeZone, string gmt)
        {
            await UpdateSystemAsync(system, (int)SystemField.SystemTimeZone, oldTimeZone,
                () => SystemsService.SetSystemTimeZoneAsync(idInstallation, idSystem, system.RecordVersion, oldTimeZone, newTimeZone),
                () => Utils.HandlerConflicts.HandleSystemsTimezoneEditConflict(system, idInstallation, idSystem, system.RecordVersion, (int)SystemField.SystemTimeZone, oldTimeZone, newTimeZone, gmt));
        }

        private async Task UpdateSystemAsync(ISystem system, int idField, object oldValue, Func<Task<int>> update, Action conflict)
        {
            try
            {
                system.RecordVersion = await update();
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                conflict();
                return;
            }
            catch
            {
                MessageManager.Send(new SystemFieldCancelUpdateMessage(idField, oldValue, system));
                throw;
            }

            MessageManager.Send(new SystemUpdatedMessage(system));
        }

        public async Task UpdateCustomerFieldAsync(ICustomer customer, int idInstallation, int idCustomer, int idField, object oldValue, object newValue, string countryCode = "")
        {
            try
            {
                customer.RecordVersion = await CustomersService.SetCustomerFieldAsync(idInstallation, idCustomer, customer.RecordVersion, idField, oldValue, newValue, countryCode);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleCustomerEditConflict(await CustomersService.GetCustomerByIDAsync(idCustomer), customer, idInstallation, idCustomer, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new CustomerFieldCancelUpdateMessage(idField, oldValue, customer));
                throw;
            }

            MessageManager.Send(new CustomerUpdatedMessage(customer));
        }

        public IGetSystemFieldResult GetSystemField(int idInstallation, int idSystem, int idField)
        {
            var system = SystemsService.GetSystemByID(idInstallation, idSystem);

            return new GetSystemFieldResult { IDInstallation = idInstallation, IDSystem = idSystem, IDField = idField, Value = GetFieldValue(system, (SystemField)idField) };
        }

        private static object GetFieldValue(ISystem system, SystemField field)
        {
            switch (field)
            {
                case SystemField.Project: return system.Project;
                case SystemField.Address1: return system.Address?.Address1;
                case SystemField.Address2: return system.Address?.Address2;
                case SystemField.City: return system.Address?.City;
                case SystemField.Country: return system.Address?.Country;
                case SystemField.State: return system.Address?.State;
                case SystemField.Zipcode: return system.Address?.ZipCode;
                case SystemField.BrandingName: return system.BrandingCode?.Brand;
                case SystemField.MaxNumberOfCLIQGoCylinders: return system.MaxNumberOfCLIQGoCylinders;
                case SystemField.Notes: return system.Notes;
                case SystemField.CreationInfo: return system.CreationInformation?.DateTime;
                case SystemField.SystemTimeZone: return system.SystemTimeZone;
                case SystemField.Image: return system.Image;
                default: return null;
            }
        }

        public void SystemCreationInfoDates(DateTime dateTime, string id)
        {
            MessageManager.Send(new CreationDateChangedMessage(dateTime, id));
        }

        public void ChangeSystemLockingItemState(ISystem system, SystemLockingType systemLockingType, bool state)
        {
            switch (systemLockingType)
            {
                case SystemLockingType.Calculated: system.Lockings.Calculated = state; break;
                case SystemLockingType.Programmed: system.Lockings.Programmed = state; break;
                case SystemLockingType.Exported: system.Lockings.Exported = state; break;
                case SystemLockingType.Manually: system.Lockings.Manually = state; break;
                default: return;
            }

            MessageManager.Send(new ChangeSystemLockingItemStateMessage(system.ID, systemLockingType));
        }

        #endregion

        #region Create, delete and transfer

        /// <summary>
        /// The system card's system and customer are sent as the new system's data; the card
        /// closes once the server has created it.
        /// </summary>
        public async Task<ISystem> CreateSystemAsync(ISystem system, ICustomer customer, string IDCard)
        {
            var newSystem = new NewSystemInformation
            {
                Project = system.Project ?? string.Empty,
                BrandingCode = system.BrandingCode?.Code ?? 0,
                MaxNumberOfCLIQGoCylinders = system.MaxNumberOfCLIQGoCylinders,
                Image = system.Image ?? new byte[0],
                Notes = system.Notes ?? string.Empty,
                CreationInformationDateTime = system.CreationInformation?.DateTime ?? DateTime.Now,
                TimeZone = system.SystemTimeZone ?? string.Empty,
                SystemCYMENEX = system.SystemNo ?? string.Empty,
                IDCard = IDCard ?? string.Empty,
                IDInstallationCreated = system.Ref_IDInstallation,
                CustomerNumber = system.CustomerNumber ?? string.Empty,
            };
            // The new system keeps NewSystemInformation's type unless its card has set one.
            if (system.SystemType != SystemType.Unknown)
                newSystem.SystemType = system.SystemType;
            CopyAddress(system.Address, a => newSystem.Address1 = a, a => newSystem.Address2 = a, a => newSystem.City = a, a => newSystem.ZipCode = a, a => newSystem.State = a, a => newSystem.Country = a);

            var newCustomer = new NewSystemCustomerInformation();
            if (customer != null)
            {
                newCustomer.DisplayName = customer.DisplayName;
                newCustomer.Email = customer.Email;
                newCustomer.MobilePhone = customer.MobilePhone;
                newCustomer.PrefixPhone = customer.PrefixPhone;
                // The prefix is kept as the country's ISO code; the server also wants its dialling code.
                newCustomer.CountryCode = _phoneCodesService.GetInternationalPhoneCodeByIso(customer.PrefixPhone)?.CountryCode ?? string.Empty;
                newCustomer.PrivateEndUser = customer.PrivateEndUser;
                CopyAddress(customer.Address, a => newCustomer.Address1 = a, a => newCustomer.Address2 = a, a => newCustomer.City = a, a => newCustomer.ZipCode = a, a => newCustomer.State = a, a => newCustomer.Country = a);
            }

            var result = await SystemsService.CreateSystemAsync(newSystem, newCustomer);
            MessageManager.Send(new SystemCreatedMessage(result.System));
            MessageManager.Send(new CloseViewMessage(ViewType.SystemCard));

            return result.System;
        }

        private static void CopyAddress(Interfaces.Entities.Misc.IAddress address, params Action<string>[] setters)
        {
            if (address == null)
                return;

            var values = new[] { address.Address1, address.Address2, address.City, address.ZipCode, address.State, address.Country };
            for (int i = 0; i < setters.Length; i++)
                setters[i](values[i] ?? string.Empty);
        }

        public async Task DeleteSelectedSystem(ISystem system)
        {
            await SystemsService.DeleteSystemAsync(system.Ref_IDInstallation, system.ID);
            MessageManager.Send(new SystemsDeletedMessage(system));
        }

        public void DiscardCreateNewSystem()
        {
            MessageManager.Send(new DiscardCreateNewSystemMessage());
            MessageManager.Send(new CloseViewMessage(ViewType.SystemCard));
        }

        public Task<List<ISystemNotTranfered>> TransferSystemToSelectedResellerAsync(int fromReseller, int toReseller, bool transferAllSystem, List<int> systemsID, List<string> systemsCYMENEX)
        {
            return SystemsService.TransferSystemToSelectedResellerAsync(fromReseller, toReseller, transferAllSystem, systemsID, systemsCYMENEX);
        }

        #endregion

        #region Open and close

        public void TryToOpenSystem(ISystem system)
        {
            OpenSystem(() => SystemsService.OpenSystem(system.Ref_IDInstallation, system.ID), OpenMethod.Normally());
        }

        public void TryToOpenSystemForSearchMarkings(int idInstallation, int idSystem)
        {
            OpenSystem(() => SystemsService.OpenSystem(idInstallation, idSystem), OpenMethod.Normally());
        }

        /// <summary>
        /// A swipe that is closed without a card, or a card that is not valid, opens nothing. As
        /// the open command, an express or factory installation keeps one system open at a time,
        /// and the user needs the right to open systems.
        /// </summary>
        public async Task TryToOpenSystemWithMagneticCard()
        {
            InstallationType installationType = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.InstallationType;
            if ((installationType.IsExpress() || installationType.IsFactory()) && OpenedSystems.ActiveSystem != null)
                return;
            if (!UserRightsUtils.CanPerformAction(UserRightItemType.OpenCloseSystem, true))
                return;

            var card = _magneticCardActions.SwipeToReadIDCardNo();
            if (card == null || !_systemIdCardValidator.IsValid(card.CardId))
                return;

            var result = await _uiProcessIndicator.ExecuteAsync(() => SystemsService.OpenSystemByIDCard(card.CardId, card.CardVersion), JobType.TryToOpenSystemWithMagneticCard);
            if (result?.System != null)
                OpenSystem(() => result.System, OpenMethod.ByCard(card));
        }

        /// <summary>
        /// Asks for the order ID in its card; the system is opened once an ID is entered there.
        /// </summary>
        public void BeginOpenSystemByOrderId()
        {
            string orderId = null;
            void OnEntered(OrderIdEnteredMessage m) => orderId = m.OrderId;

            MessageManager.Subscribe<OrderIdEnteredMessage>(OnEntered);
            try
            {
                MessageManager.Process(new OpenViewMessage(ViewType.OpenSystemByOrderIdCard));
            }
            finally
            {
                MessageManager.Unsubscribe<OrderIdEnteredMessage>(OnEntered);
            }

            if (string.IsNullOrEmpty(orderId))
                return;

            Run(async () =>
            {
                var system = await SystemsService.OpenSystemByOrderIdAsync(orderId);
                system.MatchSome(s => OpenSystem(() => s, OpenMethod.ByOrder(orderId)));
            });
        }

        /// <summary>
        /// Runs the work of a member that returns at once; its errors are logged and shown, as
        /// the caller does not wait for it.
        /// </summary>
        private static async void Run(Func<Task> work)
        {
            try
            {
                await work();
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        public ISystemContext BeginOpenSystem(ISystem system)
        {
            return OpenSystem(() => system, OpenMethod.Normally());
        }

        /// <summary>
        /// A system already open is made the active one again instead of being opened twice.
        /// </summary>
        private ISystemContext OpenSystem(Func<ISystem> open, OpenMethod openMethod)
        {
            var system = open();
            if (system == null)
                return null;

            if (OpenedSystems.IsSystemOpened(system.ID))
            {
                var opened = OpenedSystems.GetSystemContextByIDSystem(system.ID);
                OpenedSystems.ActiveSystem = opened;
                return opened;
            }

            var systemContext = _classFactory.Services.ApplicationContext.GenerateSystemContext(system, openMethod);
            systemContext.GenerateServicesCache();
            _classFactory.Managers.DataManager().PrepareDataContainerForSystem(system, systemContext);
            OpenedSystems.AddSystem(systemContext);

            return systemContext;
        }

        public Task CloseCurrentSystemAsync()
        {
            var active = OpenedSystems.ActiveSystem;
            return active == null ? Task.CompletedTask : BeginCloseSystemAsync(active);
        }

        /// <summary>
        /// The system is released on the server, its data and actions are dropped, and it leaves
        /// the opened systems.
        /// </summary>
        public async Task BeginCloseSystemAsync(ISystemContext systemContext, bool isProgramClosed = false)
        {
            var system = systemContext.System;

            await SystemsService.CloseSystemAsync(system.Ref_IDInstallation, system.ID);

            _classFactory.Managers.DataManager().DestroyDataContainerForSystem(systemContext);
            _classFactory.Managers.ActionManager().DestroySystemActions(systemContext);
            OpenedSystems.RemoveSystem(systemContext);

            MessageManager.Send(new EndCloseSystemMessage(systemContext, isProgramClosed));
            MessageManager.Send(new SystemClosedMessage(system));
        }

        public void ChangeActiveSystem(ISystemContext systemContext)
        {
            OpenedSystems.ActiveSystem = systemContext;
        }

        public void TryToReopenCurrentSystem()
        {
            var active = OpenedSystems.ActiveSystem;
            if (active == null)
                return;

            var system = active.System;
            Run(async () =>
            {
                await BeginCloseSystemAsync(active);
                TryToOpenSystem(system);
            });
        }

        #endregion

        #region Cards

        public void ShowSystemCard(ISystem system, UIBehaviour mode, bool IsForNotes, string WindowTitle)
        {
            ParameterManager.AddParameter(new ShowSystemCardParameter(system, mode, IsForNotes, WindowTitle));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemCard));
        }

        public void ShowSimpleSystemCard(ISystem system, UIBehaviour mode, bool IsForNotes, string WindowTitle)
        {
            MessageManager.Send(new ShowSimpleSystemCardInListMessage(system, mode, IsForNotes, WindowTitle));
        }

        /// <summary>
        /// Where the installation uses ID cards to open systems, the new system's card first asks
        /// for the card to link. Without a system, the card starts with a new one of the
        /// installation.
        /// </summary>
        public Task ShowNewSystemCard(ISystem system, IInstallation installation)
        {
            if (system == null)
            {
                system = DataModel.Systems.System.Create(installation);
                system.Ref_IDInstallation = installation.ID;
            }

            string idCardNo = string.Empty;
            var rights = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallationRights;

            if (rights != null && rights.AllowOpeningSystemWithIDCard)
            {
                var card = _magneticCardActions.SwipeToAssignIDCardNoToSystem();
                if (card == null)
                    return Task.CompletedTask;
                idCardNo = card.CardId;
            }

            ParameterManager.AddParameter(new ShowSystemCardParameter(system, UIBehaviour.Add, false, string.Empty, idCardNo));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemCard));

            return Task.CompletedTask;
        }

        public void UpdateSystemAndCloseCard(ISystem system)
        {
            MessageManager.Send(new CurrentSystemUpdatedMessage(system));
            MessageManager.Send(new CloseViewMessage(ViewType.SystemCard));
        }

        public void ShowSystemImportingInfoCard(ISystemImportingInformation systemImportingInformation)
        {
            ParameterManager.AddParameter(new ShowSystemImportingInfoParameter(systemImportingInformation));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemImportingInfo));
        }

        public void ShowSystemExportingInfoCard(ISystemExportingInformation systemExportingInformation)
        {
            ParameterManager.AddParameter(new ShowSystemExportingInfoParameter(systemExportingInformation));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemExportingInfo));
        }

        public void ShowSystemUpdatingInfoCard(ISystemUpdatingInformation systemUpdatingInformation)
        {
            ParameterManager.AddParameter(new ShowSystemUpdatingInfoParameter(systemUpdatingInformation));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemUpdatingInfo));
        }

        public void ShowSystemUseInforCard(ISystemUseInformation systemUseInformation)
        {
            ParameterManager.AddParameter(new ShowSystemUseInformationParameter(systemUseInformation));
            MessageManager.Send(new OpenViewMessage(ViewType.SystemUseInfo));
        }

        public void ShowRestoreBackupCYMENEXSelectionCard()
        {
            MessageManager.Send(new OpenViewMessage(ViewType.RestoreBackupCYMENEXSelectionCard));
        }

        public void ShowRestoreBackupList(string CYMENEX)
        {
            ParameterManager.AddParameter(new ShowRestoreBackupListParameter(CYMENEX));
            MessageManager.Send(new OpenViewMessage(ViewType.BackupInformationList));
        }

        public void SearchMarkings(ISearchMarkingsInformation markingInformation)
        {
            Run(async () =>
            {
                var results = await SystemsService.SearchMarkingsAsync(markingInformation);
                var installationType = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.InstallationType;

                ParameterManager.AddParameter(new ShowSearchMarkingsResultsParameter(results));
                MessageManager.Send(new OpenViewMessage(installationType.IsExpress() ? ViewType.SearchMarkingsResultsExpress : ViewType.SearchMarkingsResultsFactory));
            });
        }

        /// <summary>
        /// The system's SIQ file is fetched from the server and written where the user chooses; a
        /// cancelled save writes nothing.
        /// </summary>
        public void ExportSIQFile(ISystem system)
        {
            Run(async () =>
            {
                byte[] content;
                try
                {
                    content = await _classFactory.Managers.ServiceManager().GetService<IDiagnosticsService>(OpenedSystems.GetSystemContextByIDSystem(system.ID)).GetSIQFileAsync(system.Ref_IDInstallation, system.ID);
                }
                catch (Exception e)
                {
                    throw new CustomExceptions.General.Others.ExportSIQFileException(e);
                }

                var saveDialog = _classFactory.Dialogs.GenerateSaveDialog();
                var fileName = saveDialog.SaveFileDialog();

                if (string.IsNullOrEmpty(fileName))
                    return;

                var writer = saveDialog.OpenBinaryWriter(fileName);
                writer.Write(content);
                saveDialog.CloseBinaryWriter(writer);
            });
        }

        #endregion

        #region Customer data

        public Task<Option<PublishingRequestToWaitForDto>> StopProcessingCustomerDataAsync(int systemRefIdInstallation, int systemId)
        {
            return SystemsService.StopProcessingAsync(systemRefIdInstallation, systemId);
        }

        public Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId)
        {
            return SystemsService.GetStopProcessingResult(publishingRequestId);
        }

        public Task<Option<PublishingRequestToWaitForDto>> DeleteCustomerDataAsync(int systemRefIdInstallation, int systemId)
        {
            return SystemsService.DeleteCustomerDataAsync(systemRefIdInstallation, systemId);
        }

        #endregion

        private class GetSystemFieldResult : IGetSystemFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDSystem { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
