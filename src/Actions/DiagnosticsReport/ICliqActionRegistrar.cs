using System;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Adds the entity an action reads to the report collector.
    /// </summary>
    public interface ICliqActionRegistrar
    {
        void AddToCollector<T>(Func<T> action, IDebuggingContentCollector contentCollector) where T : class;
    }
}
