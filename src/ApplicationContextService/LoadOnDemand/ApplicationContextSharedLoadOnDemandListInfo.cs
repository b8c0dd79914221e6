using Interfaces.Collections;
using Interfaces.LoadOnDemand;

namespace ApplicationContextService.LoadOnDemand
{
    /// <summary>
    /// The buffer and scroll state of one shared list.
    /// </summary>
    public class ApplicationContextSharedLoadOnDemandListInfo : IApplicationContextSharedLoadOnDemandListInfo
    {
        public int BufferTop { get; set; }

        public int BufferBottom { get; set; }

        public double TotalRecords { get; set; }

        public IDispatchingObservableCollection<object> BufferItems { get; set; }

        public double Position { get; set; }

        public bool ConcurrencyErrorDetected { get; set; }

        public void Clear()
        {
            BufferTop = 0;
            BufferBottom = 0;
            TotalRecords = 0;
            BufferItems = null;
            Position = 0;
            ConcurrencyErrorDetected = false;
        }
    }
}
