using System.Collections.Generic;
using Interfaces.Managers;
using Interfaces.Services.Replies;
using Parameters.Customers;
using ViewModels.Base;

namespace ViewModels.Customers
{
    /// <summary>
    /// The customers a search found, as its results parameter hands them over.
    /// </summary>
    public class VMSearchCustomerResults : VMBase
    {
        public VMSearchCustomerResults(IParameterManager parameterManager)
        {
            ISearchCustomerResults results = parameterManager.GetParameter<ShowSearchCustomerResultsParameter>().Result;
            Filter = results?.Filter;
            Results = results?.Results;
        }

        public string Filter { get; }

        public IEnumerable<ISearchCustomerResult> Results { get; }
    }
}
