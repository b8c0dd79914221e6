using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.General;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Looks a branding code up on the branding codes service; an unknown code gives null.
    /// </summary>
    public class BrandingCodesOnlineDispatcher : OnlineDispatcherBase<IBrandingCodesServiceContract>, IBrandingCodesTransceiverDispatcher
    {
        public BrandingCodesOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public BrandingCodesOnlineDispatcher(IClassFactory classFactory, IBrandingCodesServiceContract client) : base(classFactory, client, f => f.CreateBrandingCodesService())
        {
        }

        public IBrandingCode GetBrandingCodeByCode(int code)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var brandingCodeSO = Client.GetBrandingCodeByCode(new GetBrandingCodeByCodeServerMessage { AccessToken = GetAccessToken(), Code = code });
                return brandingCodeSO == null ? null : BrandingCodesSOConversions.BrandingCodeSOToBrandingCode(brandingCodeSO);
            }, null, JobType.DispatcherGetBrandingCodeByCode);
        }
    }
}
