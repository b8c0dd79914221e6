using System.Collections.ObjectModel;
using Interfaces.Entities.General;
using Interfaces.FixedReports;
using Interfaces.Programming;
using OnlineSOs.Misc;

namespace UIModel.Replies
{
    /// <summary>
    /// What programming a system key gives back: the key and the PIN and PUK it was given.
    /// </summary>
    public abstract class SystemKeyProgrammingResult : ISystemKeyProgrammingResult
    {
        public ProtectedString PIN { get; set; }
        public ProtectedString PUK { get; set; }
    }

    public class AAKeyProgrammingResult : SystemKeyProgrammingResult, IAAKeyProgrammingResult
    {
        public IAAKey AAKey { get; set; }
    }

    public class RKeyProgrammingResult : SystemKeyProgrammingResult, IRKeyProgrammingResult
    {
        public IAAKey RKey { get; set; }
    }

    public class ReplacementKeyProgrammingResult : SystemKeyProgrammingResult, IReplacementKeyProgrammingResult
    {
        public IAAKey ReplacementKey { get; set; }
    }

    /// <summary>
    /// The PIN/PUK list of an installation with the names its report heads.
    /// </summary>
    public class PinPukListResult : IPinPukListResult
    {
        public ObservableCollection<IPinPukListItem> PinPukList { get; set; } = new ObservableCollection<IPinPukListItem>();
        public string Username { get; set; }
        public string InstallationName { get; set; }
        public string SystemNo { get; set; }
    }
}
