/*
 * Has no members; an instance carries only its type to the command.
 */
namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsDeleteInstallation
    {
    }
}
