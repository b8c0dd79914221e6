/*
 * System key state: Disabled is 0, so an unset value reads as Disabled.
 */
namespace CLIQAPI.Types.General
{
    public enum CLIQAPISystemKeyState
    {
        Disabled,
        Enabled
    }
}
