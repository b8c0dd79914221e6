using Interfaces.Services.Installations;

namespace UIModel.Replies
{
    /// <summary>
    /// An installation's name with its id.
    /// </summary>
    public class InstallationNameInformation : IInstallationNameInformation
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
