/*
 * Bundles the choice of which element kinds to program, as four flags, with eleven counts of keys,
 * cylinders, cylinder sides, C keys and PDs. All values are fixed at construction and read through
 * get-only properties. No count is checked against the others or against its flag, so a false flag
 * with a non-zero count is kept as given.
 */
using ParametersManager.Parameters.Base;
using OnlineSOs.Misc;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingElementsOptionsParameter : BaseParameter
    {
        #region Fields
        bool _ProgramKeys;
        bool _ProgramCyls;
        bool _ProgramCKeys;
        int _NrKeys;
        int _NrCyls;
        int _NrCylsSides;
        int _NrCKeys;
        bool _ProgramRemotePDs;
        int _NrRemotePDs;
        int _NrWallPDs;
        int _NrMobilePDs;
        int _NrNormalKeys;
        int _NrNormalCKeys;
        int _NumCLIQConnectKeys;
        int _NumCLIQConnectCKeys;
        #endregion

        #region Constructors
        /// <summary>
        /// The eleven int arguments are positional and share one type, so swapped arguments compile
        /// silently; the order is nrKeys, nrNormalKeys, nrCLIQConnectKeys, nrCyls, nrCylsSides,
        /// nrCKeys, nrNormalCKeys, nrCLIQConnectCKeys, then after programRemotePds come
        /// nrRemotePDs, nrWallPDs, nrMobilePDs. For example (true, false, false, 5, 3, 2, 0, 0, 0,
        /// 0, 0, false, 0, 0, 0) gives NrKeys 5, NrNormalKeys 3 and NumCLIQConnectKeys 2.
        /// </summary>
        public ProgrammingElementsOptionsParameter(bool programKeys, bool programCyls, bool programCKeys,
                            int nrKeys, int nrNormalKeys, int nrCLIQConnectKeys, int nrCyls, int nrCylsSides, int nrCKeys, int nrNormalCKeys, int nrCLIQConnectCKeys,
                            bool programRemotePds, int nrRemotePDs, int nrWallPDs, int nrMobilePDs)
        {
            _ProgramKeys = programKeys;
            _ProgramCyls = programCyls;
            _ProgramCKeys = programCKeys;
            _NrKeys = nrKeys;
            _NrCyls = nrCyls;
            _NrCylsSides = nrCylsSides;
            _NrCKeys = nrCKeys;
            _ProgramRemotePDs = programRemotePds;
            _NrRemotePDs = nrRemotePDs;
            _NrWallPDs = nrWallPDs;
            _NrMobilePDs = nrMobilePDs;
            _NumCLIQConnectKeys = nrCLIQConnectKeys;
            _NumCLIQConnectCKeys = nrCLIQConnectCKeys;
            _NrNormalKeys = nrNormalKeys;
            _NrNormalCKeys = nrNormalCKeys;
        }

        #endregion

        #region Properties
        public bool ProgramKeys { get { return _ProgramKeys; } }
        public bool ProgramCyls { get { return _ProgramCyls; } }
        public bool ProgramCKeys { get { return _ProgramCKeys; } }
        public bool ProgramRemotePDs { get { return _ProgramRemotePDs; } }
        public int NrKeys { get { return _NrKeys; } }
        public int NrNormalKeys { get { return _NrNormalKeys; } }
        public int NumCLIQConnectKeys { get { return _NumCLIQConnectKeys; } }
        public int NrCyls { get { return _NrCyls; } }
        public int NrCylsSides { get { return _NrCylsSides; } }
        public int NumCLIQConnectCKeys { get { return _NumCLIQConnectCKeys; } }
        public int NrCKeys { get { return _NrCKeys; } }
        public int NrNormalCKeys { get { return _NrNormalCKeys; } }
        public int NrRemotePDs { get { return _NrRemotePDs; } }
        public int NrWallPDs { get { return _NrWallPDs; } }
        public int NrMobilePDs { get { return _NrMobilePDs; } }
        #endregion
    }
}
