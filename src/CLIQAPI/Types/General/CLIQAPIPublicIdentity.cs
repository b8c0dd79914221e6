/*
 * Holds an element's public identity: company code, CYMENEX, function code, group and UID. It is a
 * set of plain settable properties with no checks.
 */
namespace CLIQAPI.Types.General
{
    ///<summary>

    /// Struct CLIQAPIPublicIdentity

    ///</summary>

    public class CLIQAPIPublicIdentity
    {
        public CLIQAPIAACompany AACompany { get; set; }

        public string CYMENEX { get; set; }

        public CLIQAPIFCode FCode { get; set; }

        public int Group { get; set; }

        public int UID { get; set; }
    }
}
