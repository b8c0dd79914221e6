/*
 * Carries the outcome of a processed client command: the response bytes, an integer result code
 * and whether the command ran. The parameterless constructor gives an empty response, a result of
 * -1 and Executed false; the other constructor stores the three values as given.
 */
namespace CLIQAPI.Types.CommandProcessor
{
    public class CLIQAPIClientCommandProcessedResult
    {
        private byte[] _Response = new byte[0];
        /// <summary>
        /// -1 stays the result until a caller or the second constructor sets another.
        /// </summary>
        private int _Result = -1;
        private bool _Executed;

        public CLIQAPIClientCommandProcessedResult()
        {
        }

        public CLIQAPIClientCommandProcessedResult(byte[] response, int result, bool executed)
        {
            this._Response = response;
            this._Result = result;
            this._Executed = executed;
        }

        public byte[] Response
        {
            get => this._Response;
            set => this._Response = value;
        }

        public int Result
        {
            get => this._Result;
            set => this._Result = value;
        }

        public bool Executed
        {
            get => this._Executed;
            set => this._Executed = value;
        }
    }
}
