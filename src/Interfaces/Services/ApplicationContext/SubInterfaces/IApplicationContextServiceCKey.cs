/*
 * Holds one settable PIN/PUK list result for the CKey sub-context.
 */
using Interfaces.FixedReports;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceCKey
    {
        IPinPukListResult PinPukListResult { get; set; }
    }
}
