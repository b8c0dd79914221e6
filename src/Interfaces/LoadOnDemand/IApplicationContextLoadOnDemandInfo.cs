/*
 * Two settable load-on-demand flags: concurrency error detected and chart mode lock.
 */
using Interfaces.LoadOnDemand;

namespace Interfaces.LoadOnDemand
{
    public interface IApplicationContextLoadOnDemandInfo
    {
        bool ConcurrencyErrorDetected { get; set; }

        bool LockChartMode { get; set; }

    }
}
