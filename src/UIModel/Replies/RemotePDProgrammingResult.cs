using Interfaces.Entities.Systems;
using Interfaces.Programming;

namespace UIModel.Replies
{
    /// <summary>
    /// The remote programming device as the server holds it once programmed.
    /// </summary>
    public class RemotePDProgrammingResult : IRemotePDProgrammingResult
    {
        public IRemotePD RemotePD { get; set; }
    }
}
