using CLIQAPI.Types.General;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;
using OnlineSOUtils.Conversions;

namespace SecureSessionManagement
{
    /// <summary>
    /// Server side
    /// AAKey used to load the sesion backup
    /// </summary>
    public class SessionBackupAAKey
    {
        /// <summary>
        /// Both the library-side and the OnlineSOs-side forms of the company code and F code are
        /// kept, so callers can compare against either without converting again.
        /// </summary>
        private CLIQAPIAACompany _AACLIQCompanyCode;
        private AACompanyCodeSO _AACompanyCode;
        /// <summary>
        /// The F code fields start at the session-backup value, but the constructor always
        /// overwrites them with the converted argument.
        /// </summary>
        private CLIQAPIFCode _CLIQFCode = CLIQAPIFCode.F4_SessionBackup;
        private CLIQFCodeSO _FCode = CLIQFCodeSO.F4_SessionBackup;
        private string _CYMENEX = "";
        private int _Group;
        private int _UID;
        private CLIQAPIProtectedBytes _Ksys;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aaCLIQCompanyCode">AACompanyCode CLIQAPI type</param>
        /// <param name="fCodeCLIQ">FCodeCLIQ CLIQAPI type</param>
        /// <param name="group">Group</param>
        /// <param name="uid">UID</param>
        /// <param name="ksys">Session backup Ksys key</param>
        public SessionBackupAAKey(
            CLIQAPIAACompany aaCLIQCompanyCode,
            CLIQAPIFCode fCodeCLIQ,
            int group,
            int uid,
            CLIQAPIProtectedBytes ksys)
        {
			_AACLIQCompanyCode = aaCLIQCompanyCode;
			// The company code is converted through its byte value, so the two stored forms match
			// only as far as the two byte mappings agree.
			_AACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(CLIQAPI.Utils.Conversions.CLIQAPIConversions.AACompanyCodeToByte(aaCLIQCompanyCode),true);
			_CLIQFCode = fCodeCLIQ;
			_FCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(
				CLIQAPI.Utils.Conversions.CLIQAPIConversions.CLIQAPIFCodeToByte(fCodeCLIQ));
            // CYMENEX is never taken from the caller; every instance gets the value returned by
            // GetRealNullCYMENEX.
            _CYMENEX = CLIQAPIUtils.General.CLIQAPIMKSUtils.GetRealNullCYMENEX();
            _Group = group;
            _UID = uid;
            _Ksys = ksys;
        }
        #endregion

        #region Properties
        /// <summary>
        /// AACompanyCode CLIQAPI types
        /// </summary>
        public CLIQAPIAACompany AACLIQCompanyCode
        {
            get { return _AACLIQCompanyCode; }
        }
        /// <summary>
        /// AACompanyCode: OnlineSOs type
        /// </summary>
        public AACompanyCodeSO AACompanyCode
        {
            get { return _AACompanyCode; }
        }
        /// <summary>
        /// FCode CLIQAPI type
        /// </summary>
        public CLIQAPIFCode FCodeCLIQ
        {
            get { return _CLIQFCode; }
        }
        /// <summary>
        /// F code: OnlineSOs type
        /// </summary>
        public CLIQFCodeSO FCode
        {
            get { return _FCode; }
        }
        /// <summary>
        /// CYMENEX string
        /// </summary>
        public string CYMENEX
        {
            get { return _CYMENEX; }
        }
        /// <summary>
        /// Group
        /// </summary>
        public int Group
        {
            get { return _Group; }
        }
        /// <summary>
        /// UID
        /// </summary>
        public int UID
        {
            get { return _UID; }
        }
        /// <summary>
        /// Ksys key
        /// </summary>
        public CLIQAPIProtectedBytes Ksys
        {
            get { return _Ksys; }
        }
        #endregion
    }
}
