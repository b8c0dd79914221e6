namespace CLIQAPI.Types.PD
{
    public enum CLIQAPILocalPDAutodetectionCriteria
    {
        /// <summary>
        /// Both is 0, the default.
        /// </summary>
        Both,
        LocalPDv1Only,
        LocalPDv2Only
    }
}
