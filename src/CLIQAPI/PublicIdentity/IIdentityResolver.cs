using CLIQAPI.Types.General;

namespace CLIQAPI.PublicIdentity
{
    /// <summary>
    /// Supplies the three values a public identity appends to command data.
    /// </summary>
    public interface IIdentityResolver
    {
        CLIQAPIAACompany ResolveAACompany();

        CLIQAPIFCode ResolveFCode();

        string ResolveCYMENEX();
    }
}
