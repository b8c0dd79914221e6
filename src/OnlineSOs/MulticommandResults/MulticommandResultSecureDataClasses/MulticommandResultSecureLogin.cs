/*
 * Carries the result of a secure login: the token key that was used, the installation program type
 * and whether the key is a replacement for a master AAKey.
 */
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureLogin
    {
        /// <summary>
        /// TokenKey is created so it is never null on a new instance; ProgramType starts at Unknown
        /// and the replacement flag at false.
        /// </summary>
        public MulticommandResultSecureLogin()
        {
            TokenKey = new TokenKeySO();
            ProgramType = InstallationSOType.Unknown;
            IsMasterAAKeyReplacement = false;
        }

        public TokenKeySO TokenKey { get; set; }
        public InstallationSOType ProgramType { get; set; }
        public bool IsMasterAAKeyReplacement { get; set; }
    }
}
