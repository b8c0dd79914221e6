/*
 * Holds installation-scoped options split into hand-out/in, general and system parts. Loading by
 * installation ID is synchronous, while saving to the database is asynchronous. GetCombinedOptions
 * and SetOptionsFromCombinedData move all three parts to and from one flat record, so that
 * record's properties must keep pace with the parts.
 */
using Interfaces.Entities.Installation;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using System.Threading.Tasks;

namespace Interfaces.Services.SetupOptions.SubParts
{
    public interface IInstallationSetupOptions
    {
        bool IsDataLoaded { get; }

        IInstallationSetupOptionsHandOutIn HandOutIn { get; }

        IInstallationSetupOptionsGeneral General { get; }

        IInstallationSetupOptionsSystem System { get; }

        void LoadInstallationSetupOptions(int idInstallation);

        Task SaveInstallationSetupOptionsToDatabaseAsync(int idInstallation);

        IInstallationSetupOptionsCombinedData GetCombinedOptions();

        void SetOptionsFromCombinedData(IInstallationSetupOptionsCombinedData data);
    }
}
