using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of downloaders: the bounds asked for, the total there is, and the ones read.
    /// </summary>
    public class DownloadersRangeInformation : IDownloadersRangeInformation
    {
        public int TotalDownloaders { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IDownloader> Downloaders { get; } = new List<IDownloader>();
    }
}
