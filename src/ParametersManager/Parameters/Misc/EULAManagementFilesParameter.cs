/*
 * Carries the privacy policy bytes along with a read-only flag for the EULA management view. The
 * array is stored by reference and not copied.
 */
namespace ParametersManager.Parameters.Misc
{
    using ParametersManager.Parameters.Base;

    public class EULAManagementFilesParameter: BaseParameter
    {
        /// <summary>
        /// Exposed as the same array instance, so changes to its contents reach every holder.
        /// </summary>
        private byte[] _PrivacyPolicy;
        private bool _IsReadOnly;

        public EULAManagementFilesParameter(byte[] privacyPolicy, bool isReadOnly)
        {
            _PrivacyPolicy = privacyPolicy;
            _IsReadOnly = isReadOnly;
        }

        public byte[] PrivacyPolicy => _PrivacyPolicy;

        public bool IsReadOnly => _IsReadOnly;
    }
}
