using System;
using System.Threading.Tasks;
using CustomExceptions.Entities.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.PDCommandProcessor;
using Interfaces.Services.Replies;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Firmwares;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.ElectronicProducts.Firmwares;
using Types.General;
using UIModel.ElectronicProducts.Summaries;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Firmwares on the administrator firmwares service; one firmware by its id on the business
    /// firmwares service. Creating and deleting answer with commands for the key, whose results go
    /// back to the administrator multicommand service.
    /// </summary>
    public class FirmwaresOnlineDispatcher : OnlineDispatcherBase<IAdministratorFirmwaresServiceContract>, IFirmwaresTransceiverDispatcher
    {
        private IFirmwaresServiceContract _firmwaresClient;

        public FirmwaresOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null, null, null)
        {
        }

        /// <param name="client">The services to call; null builds each from the endpoint manager on first use.</param>
        public FirmwaresOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IAdministratorFirmwaresServiceContract client,
            IFirmwaresServiceContract firmwaresClient, IMulticommandResultsServiceClient multicommandClient) : base(classFactory, client, f => f.CreateAdministratorFirmwaresService())
        {
            _firmwaresClient = firmwaresClient;
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = multicommandClient ?? new LazyMulticommandResultsClient(() => Factory.CreateAdministratorMulticommandService());
        }

        private IFirmwaresServiceContract FirmwaresClient => _firmwaresClient ?? (_firmwaresClient = Factory.CreateFirmwaresService());

        public IFirmwaresRangeInformation GetFirmwaresRangeByType(FirmwareType firmwareType, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetFirmwaresRangeByType(new GetFirmwaresRangeByTypeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    FirmwareType = FirmwareSOConversions.FirmwareTypeToFirmwareTypeSO(firmwareType),
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new FirmwaresRangeInformation
                {
                    FirmwareType = FirmwareSOConversions.FirmwareTypeSOToFirmwareType(reply.FirmwareType),
                    TotalFirmwares = reply.TotalFirmwares,
                    RangeFrom = reply.RangeFrom,
                    RangeTo = reply.RangeTo
                };
                reply.Firmwares?.ForEach(f => range.Firmwares.Add(FirmwareSOConversions.FirmwareSOToFirmware(f)));
                return (IFirmwaresRangeInformation)range;
            }, null, JobType.DispatcherGetFirmwaresRangeByType);
        }

        /// <summary>
        /// An unknown id gives null.
        /// </summary>
        public IFirmware GetFirmwareByID(int idFirmware)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var firmwareSO = FirmwaresClient.GetFirmwareByID(new GetFirmwareByIDServerMessage { AccessToken = GetAccessToken(), IDFirmware = idFirmware });
                return firmwareSO == null ? null : FirmwareSOConversions.FirmwareSOToFirmware(firmwareSO);
            }, null, JobType.DispatcherGetFirmwareByID);
        }

        public int SetFirmwareField(int idFirmware, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetFirmwareField(new SetFirmwareFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDFirmware = idFirmware,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientFirmwaresGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientFirmwaresGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetFirmwareField);
        }

        public IFirmwaresSummaryByType GetFirmwaresSummaryByType()
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetFirmwaresSummaryByType(new GetFirmwaresSummaryByTypeServerMessage { AccessToken = GetAccessToken() });
                return (IFirmwaresSummaryByType)new FirmwaresSummaryByType
                {
                    ASIC2_SystemKeys = reply.ASIC2_SystemKeys,
                    ASIC2_Keys = reply.ASIC2_Keys,
                    ASIC2_Cylinders = reply.ASIC2_Cylinders,
                    WallPD = reply.WallPDs,
                    MobilePD = reply.MobilePDs
                };
            }, null, JobType.DispatcherGetFirmwaresSummaryByType);
        }

        public Task<IEntityView<IFirmware>> GetElectronicProductAssignableFirmwaresAsync(AACompanyCode aaCompanyCode, FirmwareType firmwareType)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetElectronicProductAssignableFirmwares(new GetElectronicProductAssignableFirmwaresServerMessage
                {
                    AccessToken = GetAccessToken(),
                    AACompany = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(aaCompanyCode),
                    FirmwareType = FirmwareSOConversions.FirmwareTypeToFirmwareTypeSO(firmwareType)
                });
                var list = ClassFactory.Entities.GenerateEntityList<IFirmware>();
                reply.AssignableFirmwares?.ForEach(f => list.Add(FirmwareSOConversions.FirmwareSOToFirmware(f)));
                return ClassFactory.Entities.GenerateEntityView(list);
            }, null, JobType.DispatcherGetElectronicProductAssignableFirmwaresAsync));
        }

        /// <summary>
        /// The new firmware is the one the server gives back once the key's commands have run.
        /// </summary>
        public Task<IFirmware> CreateFirmwareAsync(INewFirmwareInformation newFirmwareInformation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.CreateFirmware(new CreateFirmwareServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    FirmwareType = FirmwareSOConversions.FirmwareTypeToFirmwareTypeSO(newFirmwareInformation.FirmwareType),
                    Name = newFirmwareInformation.Name,
                    MajorVersion = newFirmwareInformation.VersionMajor,
                    MinorVersion = newFirmwareInformation.VersionMinor,
                    VersionStamp = newFirmwareInformation.VersionStamp,
                    Filename = newFirmwareInformation.Filename,
                    BinaryData = newFirmwareInformation.BinaryData,
                    Active = newFirmwareInformation.Active,
                    Notes = newFirmwareInformation.Notes,
                    Unreleased = newFirmwareInformation.Unreleased,
                    SupportCLIQGo = newFirmwareInformation.SupportCLIQGo,
                    SupportRemotePDAlternativeFCodes = newFirmwareInformation.SupportRemotePDAlternativeFCodes,
                    RemotePDOptionsType = FirmwareSOConversions.RemotePDOptionsTypeToRemotePDOptionsTypeSO(newFirmwareInformation.RemotePDOptionsType),
                    ASICType = FirmwareSOConversions.ASICTypeToASICTypeSO(newFirmwareInformation.ASICType),
                    ForCLIQConnectKeys = newFirmwareInformation.ForCLIQConnectKeys
                })), () => new FirmwaresNotCreatedException());
                return FirmwareSOConversions.FirmwareSOToFirmware(MulticommandDataSerializer.DeserializeMulticommandData<FirmwareSO>(reply.Data));
            }, null, JobType.DispatcherCreateFirmwareAsync));
        }

        public Task DeleteFirmwareAsync(int idFirmware)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.DeleteFirmware(new OnlineSOs.Messages.Downloaders.DeleteFirmwareServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDFirmware = idFirmware
                })), () => new FirmwaresNotDeletedException());
                return true;
            }, false, JobType.DispatcherDeleteFirmwareAsync));
        }

        public Task<int> CountFirmwaresByTypeAsync(FirmwareType type, AACompanyCode aaCompanyCode) => throw Missing("CountFirmwaresByType");

        /// <summary>
        /// No operation updates a whole firmware: the name, the notes, the active flag and the
        /// unreleased and CLIQ Go features changed since the firmware was stored are set one by one
        /// through the field operation, each under the record version the one before gave. A change
        /// that no field takes (the file name, the other features) is refused before anything is
        /// sent.
        /// </summary>
        public Task UpdateFirmwareAsync(IFirmware firmware)
        {
            return Task.Run(() =>
            {
                IFirmware stored = GetFirmwareByID(firmware.ID);
                if (stored.Filename != firmware.Filename || stored.Features.RemotePDOptions != firmware.Features.RemotePDOptions
                    || stored.Features.ForCLIQConnectKeys != firmware.Features.ForCLIQConnectKeys || stored.Features.SupportRemotePDAlternativeFCodes != firmware.Features.SupportRemotePDAlternativeFCodes)
                {
                    throw Missing("UpdateFirmware");
                }

                int recordVersion = firmware.RecordVersion;
                recordVersion = SetChangedField(firmware.ID, recordVersion, IDFieldFirmware.Application, stored.Name, firmware.Name);
                recordVersion = SetChangedField(firmware.ID, recordVersion, IDFieldFirmware.Notes, stored.Notes, firmware.Notes);
                recordVersion = SetChangedField(firmware.ID, recordVersion, IDFieldFirmware.Active, stored.Active, firmware.Active);
                recordVersion = SetChangedField(firmware.ID, recordVersion, IDFieldFirmware.Unreleased, stored.Features.Unreleased, firmware.Features.Unreleased);
                recordVersion = SetChangedField(firmware.ID, recordVersion, IDFieldFirmware.SupportCLIQGo, stored.Features.SupportCLIQGO, firmware.Features.SupportCLIQGO);
                firmware.RecordVersion = recordVersion;
            });
        }

        private int SetChangedField(int idFirmware, int recordVersion, IDFieldFirmware idField, object oldValue, object newValue) =>
            Equals(oldValue, newValue) ? recordVersion : SetFirmwareField(idFirmware, recordVersion, (int)idField, oldValue, newValue);

        public Task CreateElectronicProductBinaryDataAsync(IFirmware firmware) => throw Missing("CreateElectronicProductBinaryData");

        public Task UpdateElectronicProductBinaryDataAsync(IFirmware firmware) => throw Missing("UpdateElectronicProductBinaryData");

        public Task DeleteElectronicProductBinaryDataAsync(IFirmware firmware) => throw Missing("DeleteElectronicProductBinaryData");

        public Task<int> GetLastMinorVersionByMajorVersionAsync(IFirmware firmware) => throw Missing("GetLastMinorVersionByMajorVersion");

        private static NotSupportedException Missing(string operation) =>
            new NotSupportedException("The firmwares services offer no operation " + operation + ".");
    }
}
