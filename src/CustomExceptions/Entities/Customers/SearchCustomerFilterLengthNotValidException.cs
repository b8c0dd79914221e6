/*
 * Reports a customer search filter rejected for its length; the filter string is kept as Filter
 * and printed through ExceptionData when non-null.
 */
using CustomExceptions.Entities.Customers.Base;
using System;

namespace CustomExceptions.Entities.Customers
{
    public class SearchCustomerFilterLengthNotValidException : CustomerBaseException
    {
        #region Fields

        /// <summary>
        /// Stays null when the parameterless constructor is used, which suppresses the Filter line.
        /// </summary>
        private String _Filter;

        #endregion Fields

        public SearchCustomerFilterLengthNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public SearchCustomerFilterLengthNotValidException(String filter, Exception innerException = null)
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

            // Any non-null filter is printed in full, even an empty one; for example "ab" gives
            // "Filter = ab".
            if (Filter != null)
            {
                excData.AddCustomData("Filter = " + Filter + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
