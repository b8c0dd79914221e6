/*
 * Two-state authentication flag: NotAuthenticated is 0 and Authenticated is 1.
 */
namespace CLIQAPI.Types.General
{
    public enum CLIQAPIAuthenticationStatus
    {
        NotAuthenticated,
        Authenticated
    }
}
