/*
 * Fetches fragments from the service and delivers each result to its target on the synchronization
 * context captured when Load ran. Pending requests are keyed by offsets and size. A repeat Load
 * for a key that is still in flight sends no new request; it only retargets the pending
 * Continuation, so the result goes to the latest target, ranges, offset and id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UIModel.Lockchart.Services;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class ServiceLockchartDataLoader<TOffsets, TFragment> : ILockchartDataLoader<TOffsets, TFragment>
        where TFragment : LockchartMatrixFragmentDto
    {
        private readonly ILockchartService<TOffsets, TFragment> _service;

        /// <summary>
        /// An entry lives from the moment its request starts until its continuation runs; removing
        /// it allows a later Load for the same key to send a new request.
        /// </summary>
        private readonly IDictionary<(TOffsets, Coordinates), Continuation> _currentContinuations =
            new Dictionary<(TOffsets, Coordinates), Continuation>();

        public ServiceLockchartDataLoader(ILockchartService<TOffsets, TFragment> service)
        {
            _service = service;
        }

        public void Load(ILoadOnlyLockchartMatrixFragment<TFragment> target, TOffsets dataCoordinates, Coordinates dataSize, Coordinates sourceFrom, Coordinates sourceTo,
            Coordinates targetOffset)
        {
            if (!_currentContinuations.TryGetValue((dataCoordinates, dataSize), out Continuation continuation))
            {
                var loadRequest = _service.GetItems(dataCoordinates, dataSize);
                continuation = new Continuation(target, sourceFrom, sourceTo, targetOffset, target.Id);
                _currentContinuations[(dataCoordinates, dataSize)] = continuation;
                // FromCurrentSynchronizationContext throws InvalidOperationException if Load runs
                // on a thread with no synchronization context.
                loadRequest.ContinueWith((t) =>
                    {
                        // The entry is removed whether or not the request faulted; a faulted
                        // request delivers nothing to the target.
                        _currentContinuations.Remove((dataCoordinates, dataSize));
                        if (!t.IsFaulted)
                        {
                            continuation.Load(t.Result);
                        }
                    },
                    TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                continuation.Target = target;
                continuation.SourceFrom = sourceFrom;
                continuation.SourceTo = sourceTo;
                continuation.Offset = targetOffset;
                // Id is taken from the new target, so the delivered id matches the target that
                // receives it.
                continuation.Id = target.Id;
            }
        }

        private class Continuation
        {
            public Continuation(ILoadOnlyLockchartMatrixFragment<TFragment> target, Coordinates sourceFrom, Coordinates sourceTo, Coordinates offset, long id)
            {
                Target = target;
                SourceFrom = sourceFrom;
                SourceTo = sourceTo;
                Offset = offset;
                Id = id;
            }
            
            public Coordinates Offset { get; set; }
            public Coordinates SourceTo { get; set; }
            public Coordinates SourceFrom { get; set; }
            public ILoadOnlyLockchartMatrixFragment<TFragment> Target { get; set; }
            public long Id { get; set; }

            public void Load(TFragment dto)
            {
                // This uses whatever target and ranges were set last, when the service result
                // arrives.
                Target.Load(dto, SourceFrom, SourceTo, Offset, Id);
            }
        }
    }
}
