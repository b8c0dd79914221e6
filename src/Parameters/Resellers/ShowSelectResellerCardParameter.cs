/*
 * Packs an integer and a flag for the reseller selection card into one parameter; both values are
 * fixed at construction and only readable afterwards.
 */
using ParametersManager.Parameters.Base;
using Types.Sessions;

namespace Parameters.Resellers
{
    public class ShowSelectResellerCardParameter : BaseParameter
    {
        #region Fields
        int _WithOutReseller;
        bool _SelectingFromReseller;
        #endregion

        #region Constructors
        /// <summary>
        /// Both values are stored unchanged; no range is checked on withOutReseller, so zero or
        /// negative values pass through as given.
        /// </summary>
        public ShowSelectResellerCardParameter(int withOutReseller, bool selectingFromReseller)
        {
            _WithOutReseller = withOutReseller;
            _SelectingFromReseller = selectingFromReseller;
        }
        #endregion

        #region Properties
        public int WithOutReseller { get { return _WithOutReseller; } }
        public bool SelectingFromReseller { get { return _SelectingFromReseller; } }
        #endregion
    }
}
