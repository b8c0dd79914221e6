using System;
using System.Collections.Generic;
using CLIQAPI.PublicIdentity;
using CLIQAPI.Types.CommandProcessor;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.DateAndTime;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using CLIQAPI.Types.PD;
using CLIQAPIUtils.General;
using Conversions.BRISANIA.CLIQAPI;
using Interfaces.ClassFactory;
using Interfaces.PDCommandProcessor;
using Interfaces.SecurityToken;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;

namespace ClientCLIQAPIs
{
    /// <summary>
    /// The local PD on the COM port, through ClientCLIQAPI. Commands carry the public identity of
    /// the session's token key, or the generic identity of PublicIdentities while no token key is known.
    /// </summary>
    public class CLIQAPIService : ICLIQAPIService
    {
        private readonly IClassFactory _ClassFactory;
        private ClientCLIQAPI _ClientCLIQAPI;

        public CLIQAPIService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        /// <summary>
        /// Built on first use and kept, so the port settings stored in it last as long as the
        /// service. The class factory's dispatchers implement the client API's dispatcher
        /// interfaces too.
        /// </summary>
        private ClientCLIQAPI ClientCLIQAPI => _ClientCLIQAPI ?? (_ClientCLIQAPI = new ClientCLIQAPI(
            (IClientCLIQAPICustomCommandProcessorDispatcher)_ClassFactory.General.Misc.GenerateCustomCommandDispatcher(),
            (IClientCLIQAPIRemotePDCommandProcessorDispatcher)_ClassFactory.General.Misc.GenerateRemotePDCommandDispatcher(),
            new ResolvingPublicIdentity(new LambdaResolver(() => AACompany,
                () => TokenKey == null ? CLIQAPIFCode.FCODE_MODULE_REMOTE_VML_CODELOADER : CLIQAPIWrapperConversions.FCodeToCLIQAPIFCode(TokenKey.FCode),
                () => TokenKey?.CYMENEX ?? NullCYMENEX))));

        private ITokenKey TokenKey => _ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Session.TokenKey;

        private CLIQAPIAACompany AACompany => TokenKey == null ? CLIQAPIAACompany.AAGENERIC : CLIQAPIWrapperConversions.AACompanyCodeToCLIQAPIAACompany(TokenKey.AACompany);

        public string NullCYMENEX => CLIQAPIMKSUtils.GetNullCYMENEX(AACompany);

        public List<CLIQAPIClientCommandProcessedResult> ProcessClientCommands(List<byte[]> commandsToProcess) => ClientCLIQAPI.ProcessClientCommands(commandsToProcess);

        public IClientCommandProcessor CreateNotClosingCommandProcessor() => new NotClosingCommandProcessor(ClientCLIQAPI);

        public bool CheckCommunication(int comPort, int comPortSpeed) => ClientCLIQAPI.CheckCommunication(comPort, comPortSpeed);

        public void SetComPortSettings(int comPort, int comPortSpeed) => ClientCLIQAPI.SetCommunicationSettings(comPort, comPortSpeed);

        public CLIQAPIAutodetectedLocalPDInformation TryToAutoDetect() => ClientCLIQAPI.TryToAutodetectComPort();

        public List<int> GetComPortList() => ClientCLIQAPI.GetComPortList();

        public List<int> GetComPortSpeedList() => ClientCLIQAPI.GetComPortSpeedList();

        public int GetComPortTimeOut() => ClientCLIQAPI.GetComPortTimeOut();

        public void SetComPortTimeOut(int timeOut) => ClientCLIQAPI.SetComPortTimeOut(timeOut);

        public void CloseComport() => ClientCLIQAPI.CloseComport();

        public CLIQAPILocalPDReadOptions ReadLocalPDOptions() => ClientCLIQAPI.ReadLocalPDOptions();

        public CLIQAPIElementExtendedDateTime ReadLocalPDTime() => ClientCLIQAPI.ReadLocalPDTime();

        public byte ReadLocalPDVersion() => ClientCLIQAPI.ReadLocalPDVersion();

        public void WriteLocalPDTime(DateTime dateTime) => ClientCLIQAPI.WriteLocalPDTime(dateTime);

        /// <summary>
        /// Only the writable options go back to the device; the speed and version are read-only.
        /// </summary>
        public void WriteLocalPDOptions(CLIQAPILocalPDReadOptions localPDOptions) => ClientCLIQAPI.WriteLocalPDOptions(new CLIQAPILocalPDWriteOptions
        {
            Language = localPDOptions.Language,
            Password = localPDOptions.Password,
            Address = localPDOptions.Address,
            OffTimeout = localPDOptions.OffTimeout,
            BacklightTime = localPDOptions.BacklightTime
        });

        /// <summary>
        /// The token key sits in port 1, a key in port 2 and a cylinder in port 3.
        /// </summary>
        public CLIQAPIElementIdentityExtended GetTokenKeyElementIdentity() => ClientCLIQAPI.ReadElementIdentity(CLIQAPIPDPort.SystemKey);

        public CLIQAPIElementIdentityExtended GetKeyElementIdentity() => ClientCLIQAPI.ReadElementIdentity(CLIQAPIPDPort.Key);

        public CLIQAPIElementIdentityExtended GetCylinderElementIdentity() => ClientCLIQAPI.ReadElementIdentity(CLIQAPIPDPort.Cylinder);

        public CLIQAPIElementIdentityExtended GetElementCLIQAPIElementIdentityExtended(CLIQAPIPDPort port) => ClientCLIQAPI.ReadElementIdentity(port);

        public bool IsOnlyDownloaderInElement(CLIQAPIPDPort port) => ClientCLIQAPI.ReadElementActiveApplication(port) == CLIQAPIActiveApplicationType.Downloader;

        /// <summary>
        /// Leaves the port open after each batch, for a caller that closes it with CloseComport.
        /// </summary>
        private class NotClosingCommandProcessor : IClientCommandProcessor
        {
            private readonly ClientCLIQAPI _ClientCLIQAPI;

            public NotClosingCommandProcessor(ClientCLIQAPI clientCLIQAPI)
            {
                _ClientCLIQAPI = clientCLIQAPI;
            }

            public List<CLIQAPIClientCommandProcessedResult> ProcessClientCommands(List<byte[]> commandsToProcess) => _ClientCLIQAPI.ProcessClientCommands(commandsToProcess, false);
        }
    }
}
