/*
 * Firmware exception storing an integer ID that ToString adds to the ExceptionData report when
 * nonzero.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresBinaryDataNotCreatedException : FirmwareException
    {
        private int _ID;

        public FirmwaresBinaryDataNotCreatedException(Exception innerException = null) : base(innerException) { }

        public FirmwaresBinaryDataNotCreatedException(int id, Exception innerException = null) : base(innerException)
        {
            _ID = id;
        }

        public int ID { get { return _ID; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // ID 0, the value the parameterless constructor leaves, is omitted; ID 8 adds "ID =
            // 8".
            if (this.ID != 0)
            {
                sData.AddCustomData("ID = " + this.ID.ToString());
            }

            return sData.ToString();
        }
    }
}
