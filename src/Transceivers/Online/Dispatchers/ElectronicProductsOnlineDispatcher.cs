using System;
using System.Threading.Tasks;
using CustomExceptions.Entities.ElectronicProducts;
using DataModel.ElectronicProducts.CreateNew;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.PDCommandProcessor;
using Interfaces.Services.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using OnlineSOs.Entities;
using OnlineSOs.Messages.ElectronicProducts;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.General;
using UIModel.ElectronicProducts.Summaries;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Electronic products on the administrator electronic products service; one product by its id
    /// on the business electronic products service. Creating, deleting, exporting and importing
    /// answer with commands for the key, whose results go back to the administrator multicommand
    /// service. Each field kind travels in the text its own encoder gives it.
    /// </summary>
    public class ElectronicProductsOnlineDispatcher : OnlineDispatcherBase<IAdministratorElectronicProductsServiceContract>, IElectronicProductsTransceiverDispatcher
    {
        private IElectronicProductsServiceContract _electronicProductsClient;

        public ElectronicProductsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null, null, null)
        {
        }

        /// <param name="client">The services to call; null builds each from the endpoint manager on first use.</param>
        public ElectronicProductsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IAdministratorElectronicProductsServiceContract client,
            IElectronicProductsServiceContract electronicProductsClient, IMulticommandResultsServiceClient multicommandClient) : base(classFactory, client, f => f.CreateAdministratorElectronicProductsService())
        {
            _electronicProductsClient = electronicProductsClient;
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = multicommandClient ?? new LazyMulticommandResultsClient(() => Factory.CreateAdministratorMulticommandService());
        }

        private IElectronicProductsServiceContract ElectronicProductsClient => _electronicProductsClient ?? (_electronicProductsClient = Factory.CreateElectronicProductsService());

        public IElectronicProductsRangeInformation GetElectronicProductsRangeByType(ElectronicProductType electronicProductType, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetElectronicProductsRangeByType(new GetElectronicProductsRangeByTypeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    ElectronicProductType = ElectronicProductSOConversions.ElectronicProductTypeToElectronicProductSOType(electronicProductType),
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new ElectronicProductsRangeInformation
                {
                    ElectronicProductType = electronicProductType,
                    TotalElectronicProducts = reply.TotalElectronicProducts,
                    RangeFrom = reply.RangeFrom,
                    RangeTo = reply.RangeTo
                };
                reply.ElectronicProducts?.ForEach(e => range.ElectronicProducts.Add(ElectronicProductSOConversions.ElectronicProductSOToElectronicProduct(e)));
                return (IElectronicProductsRangeInformation)range;
            }, null, JobType.DispatcherGetElectronicProductsRangeByType);
        }

        /// <summary>
        /// An unknown id gives null.
        /// </summary>
        public IElectronicProduct GetElectronicProductByID(int idElectronicProduct)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var electronicProductSO = ElectronicProductsClient.GetElectronicProductByID(new GetElectronicProductByIDServerMessage { AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct });
                return electronicProductSO == null ? null : ElectronicProductSOConversions.ElectronicProductSOToElectronicProduct(electronicProductSO);
            }, null, JobType.DispatcherGetElectronicProductByID);
        }

        public IElectronicProductsSummaryByType GetElectronicProductsSummaryByType()
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetElectronicProductsSummaryByType(new GetElectronicProductsSummaryByTypeServerMessage { AccessToken = GetAccessToken() });
                return (IElectronicProductsSummaryByType)new ElectronicProductsSummaryByType
                {
                    ASIC2_AAKeys = reply.ASIC2_AAKeys,
                    ASIC2_CKeys = reply.ASIC2_CKeys,
                    ASIC2_NormalKeys = reply.ASIC2_NormalKeys,
                    ASIC2_DynamicKeys = reply.ASIC2_DynamicKeys,
                    ASIC2_NormalLocks = reply.ASIC2_NormalLocks,
                    WallPDs = reply.WallPDs,
                    MobilePDs = reply.MobilePDs
                };
            }, null, JobType.DispatcherGetElectronicProductsSummaryByType);
        }

        public int SetElectronicProductGeneralField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductGeneralField(new SetElectronicProductGeneralFieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueGeneralField(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueGeneralField(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductGeneralField);
        }

        public int SetElectronicProductOptionField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductOptionField(new SetElectronicProductOptionFieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueOptionField(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueOptionField(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductOptionField);
        }

        public int SetElectronicProductListSizesField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductListSizeField(new SetElectronicProductListSizesFieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueListSizeField(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueListSizeField(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductListSizesField);
        }

        public int SetElectronicProductKeyFirmwareDataSettingsField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductKeyFirmwareDataSettingsField(new SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueKeyFirmwareDataSettingsField(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueKeyFirmwareDataSettingsField(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductKeyFirmwareDataSettingsField);
        }

        public int SetElectronicProductMotorDriver1Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductMotorDriver1Field(new SetElectronicProductMotorDriver1FieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver1Field(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver1Field(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductMotorDriver1Field);
        }

        public int SetElectronicProductMotorDriver2Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductMotorDriver2Field(new SetElectronicProductMotorDriver2FieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver2Field(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver2Field(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductMotorDriver2Field);
        }

        public int SetElectronicProductMotorDriver3Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetElectronicProductMotorDriver3Field(new SetElectronicProductMotorDriver3FieldServerMessage
            {
                AccessToken = GetAccessToken(), IDElectronicProduct = idElectronicProduct, RecordVersion = recordVersion, IDField = idField,
                OldValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver3Field(idField, oldValue),
                NewValue = ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver3Field(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicProductMotorDriver3Field);
        }

        /// <summary>
        /// The new product is the one the server gives back once the key's commands have run.
        /// </summary>
        public Task<IElectronicProduct> CreateNewElectronicProductAsync(IElectronicProduct electronicProduct)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.CreateElectronicProduct(ToCreateMessage(electronicProduct))), () => new ElectronicProductsNotCreatedException());
                return ElectronicProductSOConversions.ElectronicProductSOToElectronicProduct(MulticommandDataSerializer.DeserializeMulticommandData<ElectronicProductSO>(reply.Data));
            }, null, JobType.DispatcherCreateNewElectronicProductAsync));
        }

        /// <summary>
        /// Gives the motor information the new driver brings and the product's new record version.
        /// </summary>
        public IChangeElectronicProductMotorDriverInformation SetElectronicProductMotorDriver(int idElectronicProduct, int recordVersion, short oldMotorDriver, short newMotorDriver)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.SetElectronicProductMotorDriver(new SetElectronicProductMotorDriverServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDElectronicProduct = idElectronicProduct,
                    RecordVersion = recordVersion,
                    OldMotorDriver = oldMotorDriver,
                    NewMotorDriver = newMotorDriver
                });
                return (IChangeElectronicProductMotorDriverInformation)new ChangeElectronicProductMotorDriverInformation
                {
                    NewMotorInformation = ElectronicProductSOConversions.MotorDriverInformationSOToMotorDriverInformation(reply.NewMotorInformation),
                    RecordVersion = reply.RecordVersion
                };
            }, null, JobType.DispatcherSetElectronicProductMotorDriver);
        }

        /// <summary>
        /// No operation updates a whole product: the name and the comments changed since the
        /// product was stored are set one by one through the general field operation, each under
        /// the record version the one before gave. A change that no field takes (active, number,
        /// version, the firmware, bootloader or downloader) is refused before anything is sent.
        /// </summary>
        public Task UpdateElectronicProductAsync(IElectronicProduct electronicProduct)
        {
            return Task.Run(() =>
            {
                IElectronicProduct stored = GetElectronicProductByID(electronicProduct.ID);
                if (stored.Active != electronicProduct.Active || stored.Number != electronicProduct.Number || stored.Version != electronicProduct.Version
                    || stored.Firmware?.ID != electronicProduct.Firmware?.ID || stored.Bootloader?.ID != electronicProduct.Bootloader?.ID || stored.Downloader?.ID != electronicProduct.Downloader?.ID)
                {
                    throw Missing("UpdateElectronicProduct");
                }

                int recordVersion = electronicProduct.RecordVersion;
                recordVersion = SetChangedField(electronicProduct.ID, recordVersion, ElectronicProductField.InternalName, stored.Name, electronicProduct.Name);
                recordVersion = SetChangedField(electronicProduct.ID, recordVersion, ElectronicProductField.Comments, stored.Notes, electronicProduct.Notes);
                electronicProduct.RecordVersion = recordVersion;
            });
        }

        private int SetChangedField(int idElectronicProduct, int recordVersion, ElectronicProductField idField, object oldValue, object newValue) =>
            Equals(oldValue, newValue) ? recordVersion : SetElectronicProductGeneralField(idElectronicProduct, recordVersion, (int)idField, oldValue, newValue);

        public Task DeleteElectronicProductAsync(int idElectronicProduct)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.DeleteElectronicProduct(new DeleteElectronicProductServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDElectronicProduct = idElectronicProduct
                })), () => new ElectronicProductsNotDeletedException());
                return true;
            }, false, JobType.DispatcherDeleteElectronicProductAsync));
        }

        public Task<IEntityList<IElectronicProduct>> SelectElectronicProductByProductNoAndVersion(int idInstallation, int number, int version) => throw Missing("SelectElectronicProductByProductNoAndVersion");

        /// <summary>
        /// The export file of the selected node: a product, or every product of its type.
        /// </summary>
        public Task<byte[]> ExportElectronicProducts(ExportOptionsElectronicProductType exportOptions, IElectronicProductListItem selectedElectronicProduct)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.ExportElectronicProducts(new ExportElectronicProductsServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    ExportOptions = ElectronicProductSOConversions.ExportOptionsToExportOptionsElectronicProductSOType(exportOptions),
                    ElectronicProductType = ElectronicProductSOConversions.ElectronicProductNodeTypeToElectronicProductTypeSO(selectedElectronicProduct.ItemType),
                    IDElectronicProduct = selectedElectronicProduct.ID
                }));
                MulticommandReplyResult.Checked(reply, () => new ElectronicProductsExportException(reply.ResultCode));
                return MulticommandDataSerializer.DeserializeMulticommandData<byte[]>(reply.Data);
            }, null, JobType.DispatcherExportElectronicProductsAsync));
        }

        public Task<IImportElectronicProductsStatistics> ImportElectronicProducts(byte[] fileData, bool overWriteExisting)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.ImportElectronicProducts(new ImportElectronicProductsWithOperationDataServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    FileData = fileData,
                    OverwriteExisting = overWriteExisting
                }));
                MulticommandReplyResult.Checked(reply, () => new ElectronicProductsImportException(reply.ResultCode));
                return ElectronicProductSOConversions.ElectronicProductImportStatisticsSOToElectronicProductImportStatistics(
                    MulticommandDataSerializer.DeserializeMulticommandData<ImportElectronicProductsStatisticsSO>(reply.Data));
            }, null, JobType.DispatcherImportElectronicProductsAsync));
        }

        private CreateElectronicProductServerMessage ToCreateMessage(IElectronicProduct product)
        {
            var general = product.ElectronicProductGeneralFeatures;
            var key = product.ElectronicProductKeyFeatures;
            var cylinder = product.ElectronicProductCylFeatures;
            var motor = cylinder.MotorInfo;
            var sizes = product.CLIQListSizes;
            return new CreateElectronicProductServerMessage
            {
                AccessToken = GetAccessToken(),
                TokenKey = GetTokenKey(),
                NewIDElectronicProduct = product.ID,
                IDDownloader = product.Downloader?.ID ?? 0,
                IDBootloader = product.Bootloader?.ID ?? 0,
                IDFirmware = product.Firmware?.ID ?? 0,
                ElectronicProductType = product.ElectronicProductType,
                Name = product.Name,
                Number = product.Number,
                Version = product.Version,
                Notes = product.Notes,
                Active = product.Active,
                BoardNumber = product.BoardInfo.Number,
                BoardVersion = product.BoardInfo.Version,
                BoardVersionChecked = product.BoardInfo.BoardVersionChecked,
                LOTMaxSize = sizes.LOTMaxSize,
                LOALMaxSize = sizes.LOALMaxSize,
                NATMaxSize = sizes.NATMaxSize,
                FATMaxSize = sizes.FATMaxSize,
                ATBufferMaxSize = sizes.ATBufferMaxSize,
                LOAKMaxSize = sizes.LOAKMaxSize,
                LOUKMaxSize = sizes.LOUKMaxSize,
                SysLogMaxSize = sizes.SysLogMaxSize,
                MaxTimeWindows = sizes.MaxTimeWindows,
                Mode = product.CreationInformation.Mode,
                Username = product.CreationInformation.Username,
                DateTime = product.CreationInformation.DateTime,
                RemotePDOptionsType = product.ElectronicProductRemotePDFeatures.RemotePDOptionsType,
                HandleAlternativePDFCodes = product.ElectronicProductRemotePDFeatures.HandleAlternativePDFCodes,
                HandleLogicalGroups = general.HandleLogicalGroups,
                WriteToFlashAfterBigCapLoading = general.WriteToFlashAfterBigCapLoading,
                SupportCLIQGO = general.SupportCLIQGO,
                ComponentAssembled = general.ComponentAssembled,
                ShutdownTimeOut = general.ShutdownTimeOut,
                AuditTrailUsePermited = general.AuditTrailUsePermited,
                NATIndexActivated = general.NATIndexActivated,
                AuditRepeatTime = general.AuditRepeatTime,
                RecordingInAuditTrailActivated = general.RecordingInAuditTrailActivated,
                BuzzerActivated = general.BuzzerActivated,
                LEDOperationActivated = general.LEDOperationActivated,
                AutomaticDSTAdjustment = general.AutomaticDSTAdjustment,
                CloseEventRecordingInAuditTrail = general.CloseEventRecordingInAuditTrail,
                RequireOnlineOpen = general.RequireOnlineOpen,
                OnlineOpenOverrideCredentials = general.OnlineOpenOverrideCredentials,
                HandleSysLog = general.CLIQSysLog.HandleSysLog,
                SysLogLevel = general.CLIQSysLog.SysLogLevel,
                SysLogTime = general.CLIQSysLog.SysLogTime,
                Quartz = key.Quartz,
                ScheduleOverMidNight = key.ScheduleOverMidNight,
                QtyTimeWindows = key.QtyTimeWindows,
                HandleExpirationRights = key.HandleExpirationRights,
                KeyHardTry = key.KeyHardTry,
                GoodIndicationDelay = key.GoodIndicationDelay,
                BadIndicationDelay = key.BadIndicationDelay,
                BatteryNoLoadIsDriven = key.BatteryNoLoadIsDriven,
                BatteryDrivingLoad = key.BatteryDrivingLoad,
                CircularNormalAuditTrail = key.CircularNormalAuditTrail,
                VerboseNAT = key.VerboseNAT,
                ExternalMemory = key.ExternalMemory,
                ForCLIQConnectKeys = key.ForCLIQConnectKeys,
                KeyTimeResetAtEveryPOR = key.KeyTimeResetAtEveryPOR,
                LoadBigCapTo2_7v = cylinder.LoadBigCapTo2_7v,
                SupportDelayLockOptions = cylinder.SupportDelayLockOptions,
                ElectricalClosing = cylinder.ElectricalClosing,
                LockSaunaSchedule = cylinder.LockSaunaSchedule,
                SequenceLock = cylinder.SequenceLock,
                SequenceLockKeyGroup = cylinder.SequenceLockKeyGroup,
                UserShortTimeSequenceLock = cylinder.UseShortTimeSequenceLock,
                DelayLockTime = cylinder.DelayLockTime,
                MotorDriver = motor.MotorDriver,
                MotorHardTry = motor.MotorHardTry,
                MotorDirection = motor.MotorDirection,
                MotorDriverOptions_1_NumberOfPulses = motor.MotorDriverOptions_1_NumberOfPulses,
                MotorDriverOptions_1_PulseLength = motor.MotorDriverOptions_1_PulseLength,
                MotorDriverOptions_1_DelayBetweenPulses = motor.MotorDriverOptions_1_DelayBetweenPulses,
                MotorDriverOptions_1_NumberOfTries = motor.MotorDriverOptions_1_NumberOfTries,
                MotorDriverOptions_1_DelayBetweenTries = motor.MotorDriverOptions_1_DelayBetweenTries,
                MotorDriverOptions_1_LowForceTailLength = motor.MotorDriverOptions_1_LowForceTailLength,
                MotorDriverOptions_2_NumberOfPulses = motor.MotorDriverOptions_2_NumberOfPulses,
                MotorDriverOptions_2_NumberOfTries = motor.MotorDriverOptions_2_NumberOfTries,
                MotorDriverOptions_2_PulseLength = motor.MotorDriverOptions_2_PulseLength,
                MotorDriverOptions_2_DelayBetweenTries = motor.MotorDriverOptions_2_DelayBetweenTries,
                MotorDriverOptions_2_PulseDelay = motor.MotorDriverOptions_2_PulseDelay,
                MotorDriverOptions_2_LowForceTailLength = motor.MotorDriverOptions_2_LowForceTailLength,
                MotorDriverOptions_3_NumberOfPulses = motor.MotorDriverOptions_3_NumberOfPulses,
                MotorDriverOptions_3_PulseLength = motor.MotorDriverOptions_3_PulseLength,
                MotorDriverOptions_3_DelayBetweenPulses = motor.MotorDriverOptions_3_DelayBetweenPulses,
                MotorDriverOptions_3_AmountOfTries = motor.MotorDriverOptions_3_AmountOfTries,
                MotorDriverOptions_3_DelayBetweenTries = motor.MotorDriverOptions_3_DelayBetweenTries,
                MotorDriverOptions_3_LowForceTailLength = motor.MotorDriverOptions_3_LowForceTailLength,
                ASICType = product.ASICType
            };
        }

        private static NotSupportedException Missing(string operation) =>
            new NotSupportedException("The electronic products services offer no operation " + operation + ".");
    }
}
