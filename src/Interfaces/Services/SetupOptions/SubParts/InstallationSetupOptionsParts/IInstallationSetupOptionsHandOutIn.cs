/*
 * Hand-out/in settings: whether the key holder's signature is shown, whether key holders can
 * receive keys from all systems, and an integer overdue refresh time.
 */
namespace Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts
{
    public interface IInstallationSetupOptionsHandOutIn
    {
        bool ShowKeyHolderSignatureWhenHandOutIn { get; set; }

        bool AllKeyHoldersCanReceiveKeysFromAllSystems { get; set; }

        int OverdueRefreshTime { get; set; }
    }
}
