/*
 * One range of downloaders: total count, RangeFrom and RangeTo bounds and a get-only list of
 * IDownloader entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.ElectronicProducts;

namespace Interfaces.Entities.EntityRanges
{
    public interface IDownloadersRangeInformation
    {
        int TotalDownloaders { set; get; }

        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IDownloader> Downloaders { get; }
    }
}
