/*
 * Returns the options chosen for programming elements: the same kinds of flags and counts as the
 * options parameter, plus a Continue flag, a settable Index and a settable
 * RemoveFullAccessForDynamicKeys flag. Counts and flags are fixed at construction. Only Index and
 * RemoveFullAccessForDynamicKeys can change afterwards, so a receiver can adjust them on the same
 * object.
 */
using System;

using ParametersManager.Parameters.Base;
using OnlineSOs.Misc;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingElementsOptionsResultParameter : BaseParameter
    {
        #region Fields
        bool _ProgramKeys;
        bool _ProgramCyls;
        bool _ProgramCKeys;
        bool _Continue;
        int _NumKeys;
        int _NumCLIQConnectKeys;
        int _NumCyls;
        int _NumSides;
        int _NumCKeys;
        int _NumCLIQConnectCKeys;
        int _Index;
        bool _ProgramRemotePDs;
        int _NumRemotePDs;
        int _NumWallPDs;
        int _NumMobilePDs;
        int _NrNormalKeys;
        int _NrNormalCKeys;
        /// <summary>
        /// The constructor does not set this field, so it stays false until a receiver assigns it
        /// through the property.
        /// </summary>
        bool _RemoveFullAccessForDynamicKeys;
        #endregion

        #region Constructors
        /// <summary>
        /// Argument order differs from the options parameter: Continue sits between
        /// numCliqConnectCKeys and programRemotePDs, and the eleven ints are positional, so a swap
        /// compiles unnoticed. Property names also differ from the argument names; for instance
        /// numCylinders is returned by NumCylinders and numCylinderSides by NumCylindersSides.
        /// </summary>
        public ProgrammingElementsOptionsResultParameter(bool programKeys, bool programCyls, bool programCKeys
                                                        , int numKeys, int nrNormalKeys, int numCliqConnectKeys, int numCylinders
                                                        , int numCylinderSides, int numCKeys, int nrNormalCKeys, int numCliqConnectCKeys, bool Continue,
                                                        bool programRemotePDs, int numRemotePDs, int numWallPDs, int numMobilePDs)
        {
            _ProgramKeys = programKeys;
            _ProgramCyls = programCyls;
            _ProgramCKeys = programCKeys;
            _NumKeys = numKeys;
            _NumCyls = numCylinders;
            _NumSides = numCylinderSides;
            _NumCKeys = numCKeys;
            _Continue = Continue;
            // Index starts at 1 whatever the arguments are, so a receiver that never sets it reads
            // 1, not 0.
            _Index = 1;
            _ProgramRemotePDs = programRemotePDs;
            _NumRemotePDs = numRemotePDs;
            _NumWallPDs = numWallPDs;
            _NumMobilePDs = numMobilePDs;
            _NumCLIQConnectKeys = numCliqConnectKeys;
            _NumCLIQConnectCKeys = numCliqConnectCKeys;
            _NrNormalKeys = nrNormalKeys;
            _NrNormalCKeys = nrNormalCKeys;
        }

        #endregion

        #region Properties
        public bool ProgramKeys { get { return _ProgramKeys; } }
        public bool ProgramCyls { get { return _ProgramCyls; } }
        public bool ProgramCKeys { get { return _ProgramCKeys; } }
        public bool Continue { get { return _Continue; } }
        public int NumKeys { get { return _NumKeys; } }
        public int NumCLIQConnectKeys { get { return _NumCLIQConnectKeys; } }
        public int NrNormalKeys { get { return _NrNormalKeys; } }
        public int NumCylinders { get { return _NumCyls; } }
        public int NumCylindersSides { get { return _NumSides; } }
        public int NumCKeys { get { return _NumCKeys; } }
        public int NrNormalCKeys { get { return _NrNormalCKeys; } }
        public int NumCLIQConnectCKeys { get { return _NumCLIQConnectCKeys; } }
        /// <summary>
        /// Index is the only count-like value that can be written; no bound is applied on set, and
        /// nothing here ties it to the other counts.
        /// </summary>
        public int Index { get { return _Index; } set { _Index = value; } }
        public bool ProgramRemotePDs { get { return _ProgramRemotePDs; } }
        public int NumRemotePDs { get { return _NumRemotePDs; } }
        public int NumWallPDs { get { return _NumWallPDs; } }
        public int NumMobilePDs { get { return _NumMobilePDs; } }
        public bool RemoveFullAccessForDynamicKeys { get { return _RemoveFullAccessForDynamicKeys; } set { _RemoveFullAccessForDynamicKeys = value; } }
        #endregion
    }
}
