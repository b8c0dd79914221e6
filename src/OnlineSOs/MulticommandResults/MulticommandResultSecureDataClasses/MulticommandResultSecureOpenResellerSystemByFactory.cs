namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    /// <summary>
    /// Result of opening a reseller system by factory. Every member keeps its language default: CYMENEX
    /// stays null and the IDs stay 0.
    /// </summary>
    public class MulticommandResultSecureOpenResellerSystemByFactory
    {
        public MulticommandResultSecureOpenResellerSystemByFactory()
        {
        }

        public string CYMENEX { get; set; }
        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }
    }
}
