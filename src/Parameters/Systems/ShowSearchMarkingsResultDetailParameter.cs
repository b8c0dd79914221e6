/*
 * Wraps a single markings search result so it can be passed to a detail view; the reference is
 * stored unchanged and readable only through Result, null included.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Services.Replies;

namespace Parameters.Systems
{
    public class ShowSearchMarkingsResultDetailParameter : BaseParameter
    {
        #region Fields
        ISearchMarkingsResult _Result;
        #endregion

        #region Constructors
        public ShowSearchMarkingsResultDetailParameter(ISearchMarkingsResult result)
        {
            _Result = result;
        }
        #endregion

        #region Properties
        public ISearchMarkingsResult Result { get { return _Result; } }
        #endregion
    }
}
