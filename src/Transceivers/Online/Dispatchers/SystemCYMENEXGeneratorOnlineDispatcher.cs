using System.Threading.Tasks;
using DataModel.Systems;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using OnlineSOs.Messages.SystemCYMENEXGenerator;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Reads, sets, initializes and resets the generator of system CYMENEX numbers on the
    /// administrator service.
    /// </summary>
    public class SystemCYMENEXGeneratorOnlineDispatcher : OnlineDispatcherBase<IAdministratorSystemCYMENEXGeneratorServiceContract>, ISystemCYMENEXGeneratorTransceiverDispatcher
    {
        public SystemCYMENEXGeneratorOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public SystemCYMENEXGeneratorOnlineDispatcher(IClassFactory classFactory, IAdministratorSystemCYMENEXGeneratorServiceContract client) : base(classFactory, client, f => f.CreateAdministratorSystemCYMENEXGeneratorService())
        {
        }

        /// <summary>
        /// No generator on the server gives null.
        /// </summary>
        public Task<ISystemCYMENEXGenerator> GetSystemCYMENEXGeneratorAsync()
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var generatorSO = Client.GetSystemCYMENEXGenerator(new GetSystemCYMENEXGeneratorServerMessage { AccessToken = GetAccessToken() });
                return generatorSO == null ? null : (ISystemCYMENEXGenerator)new SystemCYMENEXGenerator
                {
                    ID = generatorSO.ID,
                    Prefix = generatorSO.Prefix,
                    NumDigits = generatorSO.NumDigits,
                    StartingCounter = generatorSO.StartingCounter,
                    CurrentCounter = generatorSO.CurrentCounter,
                    CompanyCode = GeneralCLIQSOConversions.AACompanyCodeSOToAACompanyCode(generatorSO.CompanyCode),
                    RecordVersion = generatorSO.RecordVersion
                };
            }, null, JobType.DispatcherGetSystemCYMENEXGeneratorAsync));
        }

        /// <summary>
        /// Sends the current counter and gives the server's new record version.
        /// </summary>
        public Task<int> SetSystemCYMENEXGenerateAsync(int recordVersion, ISystemCYMENEXGenerator systemCYMENEXGeneratorData)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.SetSystemCYMENEXGenerator(new SetSystemCYMENEXGenerateServerMessage
            {
                AccessToken = GetAccessToken(),
                CurrentCounter = systemCYMENEXGeneratorData.CurrentCounter,
                RecordVersion = recordVersion
            }), 0, JobType.DispatcherSetSystemCYMENEXGenerateAsync));
        }

        public Task InitializeSystemCYMENEXGeneratorAsync(ISystemCYMENEXGenerator systemCYMENEXGeneratorData)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.InitializeSystemCYMENEXGenerator(new InitializeSystemCYMENEXGenerateServerMessage
                {
                    AccessToken = GetAccessToken(),
                    Prefix = systemCYMENEXGeneratorData.Prefix,
                    NumDigits = systemCYMENEXGeneratorData.NumDigits,
                    StartingCounter = systemCYMENEXGeneratorData.StartingCounter
                });
                return true;
            }, false, JobType.DispatcherInitializeSystemCYMENEXGeneratorAsync));
        }

        public Task ResetSystemCYMENEXGeneratorAsync()
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.ResetSystemCYMENEXGenerator(new ResetSystemCYMENEXGenerateServerMessage { AccessToken = GetAccessToken() });
                return true;
            }, false, JobType.DispatcherResetSystemCYMENEXGeneratorAsync));
        }
    }
}
