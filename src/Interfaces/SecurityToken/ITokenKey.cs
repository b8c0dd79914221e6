using Types.General;

namespace Interfaces.SecurityToken
{
    /// <summary>
    /// Fields that identify a token key: company code, F code, group, CYMENEX and UID.
    /// </summary>
    public interface ITokenKey
    {
        AACompanyCode AACompany { get; set; }
        CLIQFCode FCode { get; set; }
        int Group { get; set; }
        string CYMENEX { get; set; }
        int UID { get; set; }
    }
}
