/*
 * Holds one order id string for a command.
 */
namespace Commands.CmdParameters.Order
{
    public class CmdParamsCloseOrderIdTypeIn
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string OrderId { get; set; } = "";
    }
}
