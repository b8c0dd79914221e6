/*
 * Wraps one customer search reply so it can be handed on as a parameter; the reply is stored as
 * given, null included, and exposed read-only through Result.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Services.Replies;

namespace Parameters.Customers
{
    public class ShowSearchCustomerResultsParameter : BaseParameter
    {
        #region Fields
        ISearchCustomerResults _Result;
        #endregion

        #region Constructors
        public ShowSearchCustomerResultsParameter(ISearchCustomerResults result)
        {
            _Result = result;
        }
        #endregion

        #region Properties
        public ISearchCustomerResults Result { get { return _Result; } }
        #endregion
    }
}
