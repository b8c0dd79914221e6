namespace Commands.Others
{
    using System;

    /// <summary>
    /// Defines the <see cref="CmdParamsRefreshOverdueKeyList" />
    /// </summary>
    [Serializable]
    public class CmdParamsRefreshOverdueKeyList
    {
        #region Fields

        /// <summary>
        /// Defines the _IDSystem
        /// </summary>
        private int _IDSystem;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the IDSystem
        /// </summary>
        public int IDSystem { get => _IDSystem; set => _IDSystem = value; }

        #endregion Properties
    }
}
