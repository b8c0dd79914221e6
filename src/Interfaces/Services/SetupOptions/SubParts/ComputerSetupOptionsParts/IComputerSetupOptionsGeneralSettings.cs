/*
 * Holds the single general computer setting, the home time zone as a string.
 */
namespace Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts
{
    public interface IComputerSetupOptionsGeneralSettings
    {
        string HomeTimeZone { get; set; }
    }
}
