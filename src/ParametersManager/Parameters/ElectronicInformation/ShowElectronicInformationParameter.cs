/*
 * Bundles an element identity and, optionally, a port object into one read-only BaseParameter.
 * Which of the two constructors is called decides whether the port is set, and neither value can
 * change afterwards.
 */
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.Diagnostics;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.ElectronicInformation
{
    public class ShowElectronicInformationParameter : BaseParameter
    {
        private CLIQAPIElementIdentityExtended _CLIQAPIElementIdentityExtended;
        /// <summary>
        /// Left at its type's default when the one-argument constructor is used, so code reading
        /// CLIQAPIPDPort must handle that case.
        /// </summary>
        private CLIQAPIPDPort _CLIQAPIPDPort;

        public ShowElectronicInformationParameter(CLIQAPIElementIdentityExtended cLIQAPIElementIdentityExtended)
        {
            _CLIQAPIElementIdentityExtended = cLIQAPIElementIdentityExtended;
        }

        /// <summary>
        /// Neither argument is validated; both values are stored exactly as passed.
        /// </summary>
        public ShowElectronicInformationParameter(CLIQAPIElementIdentityExtended cLIQAPIElementIdentityExtended, CLIQAPIPDPort cLIQAPIPDPort)
        {
            _CLIQAPIElementIdentityExtended = cLIQAPIElementIdentityExtended;
            _CLIQAPIPDPort = cLIQAPIPDPort;
        }

        public CLIQAPIElementIdentityExtended CLIQAPIElementIdentityExtended
        {
            get { return _CLIQAPIElementIdentityExtended; }
        }

        public CLIQAPIPDPort CLIQAPIPDPort
        {
            get { return _CLIQAPIPDPort; }
        }

    }
}
