/*
 * Declares setup option actions across three scopes: installation, user and computer. They cover
 * saving all three at once under an update mode, toggling show-hide options in the key list and
 * the lockchart, reading a PD setup field, and saving one computer field.
 */
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Types.KeyList;
using Types.SetupOptions;
using Interfaces.GetFieldResults;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface ISetupOptionsActions
    {
        /// <summary>
        /// All three combined data objects go in one call, and a SetupOptionsUpdateMode value goes
        /// with them.
        /// </summary>
        void SaveSetupOptions(IInstallationSetupOptionsCombinedData installationOptions, IUserSetupOptionsCombinedData userOptions,
                IComputerSetupOptionsCombinedData computerOptions, SetupOptionsUpdateMode mode);
        void ShowHideOptionInKeyList(KeyListShowHideOption option, bool enabled);
        void ShowHideOptionInLockchart(KeyListShowHideOption optionType, bool enabled);
        IGetPDSetupFieldResult GetPDSetupField(int idInstallation, int idUser, int idField);
        /// <summary>
        /// The computer id is a string, unlike the integer installation and user ids. Only the new
        /// value is passed, with no old value.
        /// </summary>
        Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value);
    }
}
