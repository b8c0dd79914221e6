using Interfaces.ClassFactory;

namespace Actions.LongProcesses.Base
{
    /// <summary>
    /// Base of the long processes; the factory is set once at startup.
    /// </summary>
    public abstract class LongProcessBase
    {
        public static IClassFactory ClassFactory { get; set; }
    }
}
