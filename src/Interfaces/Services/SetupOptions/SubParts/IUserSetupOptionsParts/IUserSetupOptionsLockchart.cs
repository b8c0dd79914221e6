/*
 * Holds a single boolean user option: whether the lockchart is flipped.
 */
namespace Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts
{
    public interface IUserSetupOptionsLockchart
    {
        bool LockchartFlipped { get; set; }
    }
}
