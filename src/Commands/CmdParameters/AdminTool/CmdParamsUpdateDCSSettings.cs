/*
 * Carries DCS settings to update: a URL, the certificate password and certificate id as byte
 * arrays, a record version and deployment environment information. Three flags travel alongside:
 * CloseView and the two change flags. They are plain booleans defaulting to false, and this class
 * reads none of them itself.
 */
using Interfaces.UI.Configuration;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsUpdateDCSSettings
    {
        private string _URL;
        /// <summary>
        /// Both byte arrays are held by reference exactly as assigned, and the getters return that
        /// same array. Any change to its contents made through another reference therefore shows up
        /// here too.
        /// </summary>
        private byte[] _CertificatePassword;
        private byte[] _DCSCertificateID;
        /// <summary>
        /// The record version defaults to 0 and is stored as given.
        /// </summary>
        private int _RecordVersion;
        private IDCSDeploymentEnvironmentInformation _DSCDeploymentEnvironmentInformation;
        private bool _CloseView;
        /// <summary>
        /// The two change flags are separate, so a caller can mark a URL or description change
        /// apart from an environment change; both can be true at once.
        /// </summary>
        private bool _DCSURLOrDescriptionChanged;
        private bool _DCSDeploymentEnvironmentChanged;

        public string URL
        {
            get
            {
                return _URL;
            }
            set
            {
                _URL = value;
            }
        }
        public byte[] CertificatePassword
        {
            get
            {
                return _CertificatePassword;
            }
            set
            {
                _CertificatePassword = value;
            }
        }
        public byte[] DCSCertificateID
        {
            get
            {
                return _DCSCertificateID;
            }
            set
            {
                _DCSCertificateID = value;
            }
        }
        public int RecordVersion
        {
            get
            {
                return _RecordVersion;
            }
            set
            {
                _RecordVersion = value;
            }
        }
        public IDCSDeploymentEnvironmentInformation DCSDeploymentEnvironmentInformation
        {
            get
            {
                return _DSCDeploymentEnvironmentInformation;
            }
            set
            {
                _DSCDeploymentEnvironmentInformation = value;
            }
        }
        public bool CloseView
        {
            get
            {
                return _CloseView;
            }
            set
            {
                _CloseView = value;
            }
        }
        public bool DCSURLOrDescriptionChanged
        {
            get
            {
                return _DCSURLOrDescriptionChanged;
            }
            set
            {
                _DCSURLOrDescriptionChanged = value;
            }
        }
        public bool DCSDeploymentEnvironmentChanged
        {
            get
            {
                return _DCSDeploymentEnvironmentChanged;
            }
            set
            {
                _DCSDeploymentEnvironmentChanged = value;
            }
        }
    }
}
