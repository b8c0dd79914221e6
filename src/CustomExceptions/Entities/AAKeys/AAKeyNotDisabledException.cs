/*
 * Reports an AAKey that could not be disabled. It records the key ID and the AA company code,
 * exposes both read-only and writes each into the ExceptionData text of ToString only when it is
 * not zero.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class AAKeyNotDisabledException : AAKeyException
    {
        #region Constructors

        public AAKeyNotDisabledException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        public AAKeyNotDisabledException(int id, byte aaCompanyCode, global::System.Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        #endregion // Constructors


        #region Properties

        public int ID
        {
            get { return _ID; }
        }

        public byte AACompanyCode
        {
            get { return _AACompanyCode; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Example: ID 30 and company code 0 give only "ID = 30". With both zero, no custom
            // line is added at all.
            if (ID != 0)
                exceptionData.AddCustomData("ID = " + ID.ToString());
            if (AACompanyCode != 0)
                exceptionData.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private int _ID;
        private byte _AACompanyCode;
    }
}
