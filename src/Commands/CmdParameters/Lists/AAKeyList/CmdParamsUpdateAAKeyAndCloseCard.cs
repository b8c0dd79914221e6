using Interfaces.Entities.General;

namespace Commands.CmdParameters.Lists.AAKeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateAAKeyAndCloseCard
    {
        /// <summary>
        /// The AAKey is stored by reference, and nothing checks that it is non-null.
        /// </summary>
        private IAAKey _AAKey;
        private Types.General.UIBehaviour _Mode;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateAAKeyAndCloseCard() { }

        /// <summary>
        /// Updated AAKey
        /// </summary>
        public IAAKey AAKey
        {
            get => _AAKey;
            set => _AAKey = value;
        }

        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }

    }
}
