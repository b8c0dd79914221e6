/*
 * Reports a customer search filter rejected for its characters, keeping the filter string and
 * adding it to the ExceptionData text when it is not null.
 */
using CustomExceptions.Entities.Customers.Base;
using System;

namespace CustomExceptions.Entities.Customers
{
    public class SearchCustomerFilterContainsNotValidCharactersException : CustomerBaseException
    {
        #region Fields

        /// <summary>
        /// Null unless the filter constructor assigns it.
        /// </summary>
        private String _Filter;

        #endregion Fields

        public SearchCustomerFilterContainsNotValidCharactersException(Exception innerException = null)
            : base(innerException)
        {
        }

        public SearchCustomerFilterContainsNotValidCharactersException(String filter, Exception innerException = null)
            : base(innerException)
        {
            _Filter = filter;
        }

        #region Properties

        public String Filter
        {
            get
            {
                return _Filter;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Null is the only value left out; a filter such as "a%b" is written as "Filter =
            // a%b", so the rejected characters appear verbatim.
            if (Filter != null)
            {
                excData.AddCustomData("Filter = " + Filter + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
