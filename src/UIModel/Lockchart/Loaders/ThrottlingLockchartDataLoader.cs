/*
 * Waits a fixed number of milliseconds before each Load and forwards it only if the target's Id is
 * unchanged. As a result, a target whose Id keeps changing reaches the inner loader only from its
 * last request.
 */
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class ThrottlingLockchartDataLoader<TOffsets, TFragment> : ILockchartDataLoader<TOffsets, TFragment>
        where TOffsets: ICoordinatesConvertible<TOffsets>
        where TFragment:LockchartMatrixFragmentDto
    {
        private readonly ILockchartDataLoader<TOffsets, TFragment> _loader;
        private readonly int _throttlingDelayMillis;
        public ThrottlingLockchartDataLoader(ILockchartDataLoader<TOffsets, TFragment> loader, int throttlingDelayMillis)
        {
            _loader = loader;
            _throttlingDelayMillis = throttlingDelayMillis;
        }
        public void Load(ILoadOnlyLockchartMatrixFragment<TFragment> target, TOffsets dataCoordinates, Coordinates dataSize, Coordinates sourceFrom, Coordinates sourceTo,
            Coordinates targetOffset)
        {
            var currentTargetId = target.Id;
            Task.Delay(_throttlingDelayMillis).ContinueWith((_) =>
            {
                // Example: with a 200 ms delay, if the target's Id changes 100 ms after a call,
                // that call is dropped.
                if (target.Id == currentTargetId)
                {
                    _loader.Load(target, dataCoordinates, dataSize, sourceFrom, sourceTo, targetOffset);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
