using System.Collections.Generic;
using CLIQAPI.Types.General;

namespace SecureSessionManagement
{
    /// <summary>
    /// Server side. Class to manage the SessionBackupAAKey objects. We need to store different SessionBackupAAKey objects for each different configuration
    /// that the server could receive as the session backup of a cylinder.
    /// </summary>
    public static class SessionBackupManager
    {
        #region Public methods
        /// <summary>
        /// Add a SessionBackupAAKey associated to an AACompanyCode
        /// </summary>
        /// <param name="aaCompanyCode">AA CompanyCode</param>
        /// <param name="sessionBackupAAKey">SessionBackupAAKey key</param>
        public static void SetSessionBackupAAKey(CLIQAPIAACompany aaCompanyCode, SessionBackupAAKey sessionBackupAAKey)
        {
            // A company code holds at most one backup key; setting it again replaces the old entry
            // instead of throwing the duplicate-key error that Add would raise.
            SessionBackupAAKey sessionBackupAAKeyO = null;

            // Check if there is one key already and remove it
            if (_SessionBackupAAKeys.TryGetValue(aaCompanyCode, out sessionBackupAAKeyO))
            {
                _SessionBackupAAKeys.Remove(aaCompanyCode);
            }

            _SessionBackupAAKeys.Add(aaCompanyCode, sessionBackupAAKey);
        }
        /// <summary>
        /// Get a SessionBackupAAKey
        /// </summary>
        /// <param name="aaCompanyCode"></param>
        /// <returns></returns>
        public static SessionBackupAAKey GetSessionBackupAAKey(CLIQAPIAACompany aaCompanyCode)
        {
            SessionBackupAAKey sessionBackupAAKey = null;
            // A missing company code gives null, not an exception.
            if(_SessionBackupAAKeys.TryGetValue(aaCompanyCode,out sessionBackupAAKey))
            {
                return sessionBackupAAKey;
            }

            return null;
        }
        /// <summary>
        /// Check if a SessionBackupAAKey is available
        /// </summary>
        /// <param name="aaCompanyCode"></param>
        /// <returns>true if key set, false otherwise</returns>
        public static bool IsSessionBackupAAKeyAvailable(CLIQAPIAACompany aaCompanyCode)
        {
            SessionBackupAAKey sessionBackupAAKey = null;
            if (_SessionBackupAAKeys.TryGetValue(aaCompanyCode, out sessionBackupAAKey))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Check if a TokenKey is the SessionBackup agrees with a SessionBackupAAKey
        /// </summary>
        /// <param name="aaCompanyCode">AA company code</param>
        /// <param name="fCode">F code</param>
        /// <param name="group">Group</param>
        /// <param name="uid">UID</param>
        /// <returns>true if it is a match, false if not</returns>
        public static bool IsTokenKeySessionBackupAAKey(CLIQAPIAACompany aaCompanyCode, CLIQAPIFCode fCode, int group, int uid)
        {
            SessionBackupAAKey sessionKey = GetSessionBackupAAKey(aaCompanyCode);
            if(sessionKey == null)
            {
                return false;
            }
            // The entry was found under this same company code, so this comparison can only fail
            // if the stored key's own code differs from the key it was filed under.
            if(sessionKey.AACLIQCompanyCode != aaCompanyCode)
            {
                return false;
            }
            if (sessionKey.FCodeCLIQ != fCode)
            {
                return false;
            }
            if (sessionKey.Group != group)
            {
                return false;
            }
            if (sessionKey.UID != uid)
            {
                return false;
            }

            // A match needs the company code, F code, group and UID all to be equal.
            return true;
        }
        /// <summary>
        /// Reset SessionBackupAAKey
        /// </summary>
        /// <param name="aaCompanyCode"></param>
        public static void ResetSessionBackupAAKey(CLIQAPIAACompany aaCompanyCode)
        {
            SessionBackupAAKey sessionBackupAAKeyO = null;

            // Check if there is one key already and remove it
            if (_SessionBackupAAKeys.TryGetValue(aaCompanyCode, out sessionBackupAAKeyO))
            {
                _SessionBackupAAKeys.Remove(aaCompanyCode);
            }
        }
        #endregion

        #region Private static data members
        /// <summary>
        /// The dictionary is shared and static, and access to it is not locked; it lives only in
        /// memory for the life of the process.
        /// </summary>
        private static Dictionary<CLIQAPIAACompany, SessionBackupAAKey> _SessionBackupAAKeys = new Dictionary<CLIQAPIAACompany, SessionBackupAAKey>();
        #endregion
    }
}
