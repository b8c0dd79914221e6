/*
 * Kinds of query response: Unknown is 0, then LocalPD, Custom and RemotePD.
 */
namespace CLIQAPI.Types.QueryAndResponse
{
    public enum CLIQAPIQueryResponseType
    {
        Unknown,
        LocalPD,
        Custom,
        RemotePD
    }
}
