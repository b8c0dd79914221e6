/*
 * Holds three unsigned serial numbers for a save command: a from value, a to value and a next
 * value. No ordering between them is enforced, and each is stored as set.
 */
namespace Commands.CmdParameters.SerialNumbers
{
    public class CmdParamsSaveSerialNumbers
    {
        private uint _FromSerialNumber;
        private uint _ToSerialNumber;
        /// <summary>
        /// As uint fields, each value ranges from 0 to 4294967295 and defaults to 0 when not set.
        /// </summary>
        private uint _NextSerialNumber;

        public uint FromSerialNumber
        {
            set
            {
                this._FromSerialNumber = value;
            }
            get
            {
                return (_FromSerialNumber);
            }
        }

        public uint ToSerialNumber
        {
            set
            {
                this._ToSerialNumber = value;
            }
            get
            {
                return (_ToSerialNumber);
            }
        }

        public uint NextSerialNumber
        {
            set
            {
                this._NextSerialNumber = value;
            }
            get
            {
                return (_NextSerialNumber);
                
            }
        }
    }
}
