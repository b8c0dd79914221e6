using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Types.MagneticCard;

namespace UIModel.Replies
{
    /// <summary>
    /// The setup options of a user as the server keeps them.
    /// </summary>
    public class UserSetupOptionsCombinedData : IUserSetupOptionsCombinedData
    {
        public bool LockchartFlipped { get; set; }

        public IUserSetupOptionsCombinedData Clone()
        {
            return (IUserSetupOptionsCombinedData)MemberwiseClone();
        }
    }

    /// <summary>
    /// The setup options of a computer as the server keeps them.
    /// </summary>
    public class ComputerSetupOptionsCombinedData : IComputerSetupOptionsCombinedData
    {
        public int LocalPDPort { get; set; }
        public int LocalPDPortSpeed { get; set; }
        public int RemotePDPort { get; set; }
        public bool UseMagneticCardReader { get; set; }
        public int MagneticCardReaderPort { get; set; }
        public int MagneticCardReaderSpeed { get; set; }
        public MagneticCardReaderType MagneticCardReaderType { get; set; }
        public string ComputerTimeZone { get; set; }

        public IComputerSetupOptionsCombinedData Clone()
        {
            return (IComputerSetupOptionsCombinedData)MemberwiseClone();
        }
    }
}
