/*
 * Names the kinds of security module; SQLServerNative, value 0, is the only member.
 */
namespace CLIQAPI.Types.General
{
    public enum CLIQAPISecurityModuleType
    {
        SQLServerNative
    }
}
