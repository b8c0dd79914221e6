using Interfaces.Commands;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsMarkSystemToTransfer : ICmdParamsMarkToTransfer
    {
        #region Members

        /// <summary>
        /// IDSystem and CYMENEX are set on their own; this class does not keep them consistent. Mark
        /// defaults to false.
        /// </summary>
        private int _IDSystem;

        private string _CYMENEX;

        private bool _Mark;

        #endregion

        public int IDSystem
        {
            get { return _IDSystem; }
            set { _IDSystem = value; }
        }

        public string CYMENEX
        {
            get { return _CYMENEX; }
            set { _CYMENEX = value; }
        }

        public bool Mark
        {
            get { return _Mark; }
            set { _Mark = value; }
        }
    }
}
