/*
 * Flat record of the user options, which here is only the lockchart flip flag; Clone returns the
 * same interface type.
 */
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;

namespace Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts
{
    public interface IUserSetupOptionsCombinedData
    {
        bool LockchartFlipped { get; set; }

        IUserSetupOptionsCombinedData Clone();
    }
}
