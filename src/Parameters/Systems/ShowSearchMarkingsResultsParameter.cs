/*
 * Wraps the full markings search reply for display; the reference given to the constructor is kept
 * unchanged and returned by Result, with no null check.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Services.Replies;

namespace Parameters.Systems
{
    public class ShowSearchMarkingsResultsParameter : BaseParameter
    {
        #region Fields
        ISearchMarkingsResults _Result;
        #endregion

        #region Constructors
        public ShowSearchMarkingsResultsParameter(ISearchMarkingsResults result)
        {
            _Result = result;
        }
        #endregion

        #region Properties
        public ISearchMarkingsResults Result { get { return _Result; } }
        #endregion
    }
}
