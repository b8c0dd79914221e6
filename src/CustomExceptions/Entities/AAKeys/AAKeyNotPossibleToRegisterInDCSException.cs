using System;
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    /// <summary>
    /// Exception throwns when a AAKey can not be registered into DCS
    /// </summary>
    public class AAKeyNotPossibleToRegisterInDCSException : AAKeyException
    {
        #region Fields
        /// <summary>
        /// Identifier for the AAKEY
        /// </summary>
        private int _ID;
        /// <summary>
        /// CLIQ Identity Group
        /// </summary>
        private int _CLIQIdentityGroup;
        /// <summary>
        /// CLIQ Identity ID
        /// </summary>
        private int _CLIQIdentityID;
        /// <summary>
        /// AA Company Code for the AAKEY
        /// </summary>
        private byte _AACompanyCode = byte.MinValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public AAKeyNotPossibleToRegisterInDCSException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Identifier for the AAKEY</param>
        /// <param name="innerException">Inner Exception</param>
        public AAKeyNotPossibleToRegisterInDCSException(int id, Exception innerException = null) : base(innerException)
        {
            // Save
            this._ID = id;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cliqIdentityGroup">CLIQ Identity Group</param>
        /// <param name="cliqIdentityID">CLIQ Identity ID</param>
        /// <param name="aaCompanyCode">AA Company Code for the AAKEY</param>
        /// <param name="innerException">Inner Exception</param>
        public AAKeyNotPossibleToRegisterInDCSException(
            int cliqIdentityGroup,
            int cliqIdentityID,
            byte aaCompanyCode,
            Exception innerException = null)
            : base(innerException)
        {
            // Save
            this._CLIQIdentityGroup = cliqIdentityGroup;
            // This constructor sets the identity values and company code but leaves the identifier
            // at 0, so ToString omits the identifier line.
            this._CLIQIdentityID = cliqIdentityID;
            // The company code is stored as given, including 0.
            this._AACompanyCode = aaCompanyCode;

        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the identifier for the AAKEY for external usage
        /// </summary>
        public int ID
        {
            // Stays 0 when the identity constructor was used, since only the single identifier
            // constructor sets it.
            get { return this._ID; }
        }
        /// <summary>
        /// Get the CLIQ Identity Group for external usage
        /// </summary>
        public int CLIQIdentityGroup
        {
            get { return this._CLIQIdentityGroup; }
        }
        /// <summary>
        /// Get the CLIQ Identity ID for external usage
        /// </summary>
        public int CLIQIdentityID
        {
            // Stays 0 unless the identity constructor was used.
            get { return this._CLIQIdentityID; }
        }
        /// <summary>
        /// Get the AA Company Code for the AAKEY for external usage
        /// </summary>
        public byte AACompanyCode
        {
            // Defaults to 0 (byte.MinValue) when a constructor that takes no company code was
            // used.
            get { return this._AACompanyCode; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Convert all exception data to string, managing recursion problem if exists
        /// </summary>
        /// <returns>String with the exception data</returns>
        public override string ToString()
        {
            // Data
            ExceptionData data = new ExceptionData(this);

            // Check
            if (this.ID != 0)
            {
                // An identifier of 0 is treated as unset and not printed.
                data.AddCustomData("ID = " + this.ID.ToString());
            }
            // The company code is always printed, with no unset check, so the other constructors
            // show "AACompanyCode = 0".
            data.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            // Identity values of 0 are treated as unset and not printed.
            if (this.CLIQIdentityGroup != 0)
            {
                data.AddCustomData("CLIQIdentityGroup = " + this.CLIQIdentityGroup.ToString());
            }
            if (this.CLIQIdentityID != 0)
            {
                // Output order is identifier, company code, group, then identity ID, which differs
                // from the field order.
                data.AddCustomData("CLIQIdentityID = " + this.CLIQIdentityID.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
