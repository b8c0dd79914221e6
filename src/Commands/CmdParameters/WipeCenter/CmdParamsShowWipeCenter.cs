/*
 * Empty parameter object; it carries no data for its command.
 */
namespace Commands.CmdParameters.WipeCenter
{
    public class CmdParamsShowWipeCenter
    {
        public CmdParamsShowWipeCenter()
        {

        }
    }
}
