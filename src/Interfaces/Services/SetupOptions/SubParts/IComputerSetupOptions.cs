/*
 * Exposes the computer-scoped option parts along with calls that load and save them by computer ID
 * string. Saving is done field by field through an integer field ID and an untyped value. The
 * local PD also has its own save call, and a local cache file that can be checked for, created and
 * loaded.
 */
using System.Threading.Tasks;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;

namespace Interfaces.Services.SetupOptions.SubParts
{
    public interface IComputerSetupOptions
    {
        IComputerSetupOptionsLocalPD LocalPD { get; }

        IComputerSetupOptionsMagneticCard MagneticCard { get; }

        IComputerSetupOptionsGeneralSettings GeneralSettings { get; }

        IComputerSetupOptionsRemotePD RemotePDCard { get; }

        Task LoadComputerSetupOptionsAsync(string idComputer);

        /// <summary>
        /// The value is passed as object, so the compiler does not check that its runtime type fits
        /// the field named by idField.
        /// </summary>
        Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value);

        bool ExistsLocalPDSettingsCacheFile();

        /// <summary>
        /// The cache file is written from an IComputerSetupOptionsLocalPD, and
        /// LoadLocalPDSettingsCacheFile returns the same type, so only port, speed and the default
        /// flag pass through it.
        /// </summary>
        void CreateLocalPDSettingsCacheFile(IComputerSetupOptionsLocalPD settings);

        IComputerSetupOptionsLocalPD LoadLocalPDSettingsCacheFile();

        Task SaveLocalPDComputerSetupOptionsAsync(
            string idComputer,
            int port,
            int portSpeed);

    }
}
