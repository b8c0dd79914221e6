/*
 * Adds one settable IDownloader reference to what AuthorizableCmdParams already provides.
 */
using Interfaces.Entities.ElectronicProducts;

namespace Commands.CmdParameters.Lists.DownloaderList
{
    public class CmdParamsDeleteSelectedDownloader : AuthorizableCmdParams
    {
        // ************************************************************************
        public IDownloader SelectedDownloader { get; set; }
    }
}
