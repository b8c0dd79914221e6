using System;
using Interfaces.Communication.TransceiverDispatchers;

namespace UIModel.Lockchart
{
    /// <summary>
    /// Builds the loader chain of one kind of lockchart.
    /// </summary>
    internal interface ILockchartDataSourceFactoryStrategy
    {
        LockchartCreationTuple Create(int installationId, int systemId, ILockchartUpdatesSource updateSource,
            IKeyAccessesTransceiverDispatcher dispatcher, Action<Exception> errorAction);
    }
}
