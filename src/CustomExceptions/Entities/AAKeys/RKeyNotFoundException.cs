/*
 * Reports an RKey that could not be found, looked up either by ID or by a CLIQ identity group and
 * ID together with an AA company code. Each constructor fills only its own fields and leaves the
 * others zero. ToString writes the nonzero ID and CLIQ values into the ExceptionData text, and
 * writes the company code on every call.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class RKeyNotFoundException : AAKeyException
    {
        #region Constructors

        public RKeyNotFoundException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        public RKeyNotFoundException(int id, global::System.Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        /// <summary>
        /// This lookup form leaves ID at zero, so ToString shows only the company code and the
        /// nonzero CLIQ values.
        /// </summary>
        public RKeyNotFoundException(int cliqIdentityGroup, int cliqIdentityID, byte aaCompanyCode, global::System.Exception innerException = null)
            : base(innerException)
        {
            _CLIQIdentityGroup = cliqIdentityGroup;
            _CLIQIdentityID = cliqIdentityID;
            _AACompanyCode = aaCompanyCode;
        }

        #endregion // Constructors


        #region Properties

        public int ID
        {
            get { return _ID; }
        }

        public int CLIQIdentityGroup
        {
            get { return _CLIQIdentityGroup; }
        }

        public int CLIQIdentityID
        {
            get { return _CLIQIdentityID; }
        }

        public byte AACompanyCode
        {
            get { return _AACompanyCode; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (ID != 0)
                exceptionData.AddCustomData("ID = " + ID.ToString());

            // The company code is added without a zero check, so the ID-only constructor still
            // yields "AACompanyCode = 0". Example: the values (0, 8, 1) give "AACompanyCode = 1"
            // and "CLIQIdentityID = 8", and the zero group is skipped.
            exceptionData.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());

            if (CLIQIdentityGroup != 0)
                exceptionData.AddCustomData("CLIQIdentityGroup = " + CLIQIdentityGroup.ToString());

            if (CLIQIdentityID != 0)
                exceptionData.AddCustomData("CLIQIdentityID = " + CLIQIdentityID.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private int _ID;
        private int _CLIQIdentityGroup;
        private int _CLIQIdentityID;
        private byte _AACompanyCode;
    }
}
