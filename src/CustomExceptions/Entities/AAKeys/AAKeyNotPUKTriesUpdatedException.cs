/*
 * Reports an AAKey whose PUK tries were not updated. It derives from SystemBaseException, not
 * AAKeyException, so it is caught through that hierarchy. It stores the key ID and the company
 * code and writes each into ToString's text only when it is not zero.
 */
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class AAKeyNotPUKTriesUpdatedException : SystemBaseException
    {
        #region Constructors

        public AAKeyNotPUKTriesUpdatedException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        public AAKeyNotPUKTriesUpdatedException(int id, byte aaCompanyCode, global::System.Exception innerException = null)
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

            // Example: ID 0 and company code 5 give only "AACompanyCode = 5".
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
