/*
 * Reports the running mode as a RunningMode value and through two bool shortcuts.
 */
using Types.Base;

namespace Interfaces.Design
{
    public interface IRunningMode
    {
        bool InRuntime();
        bool InDesign();
        RunningMode GetRunningMode();
    }
}
