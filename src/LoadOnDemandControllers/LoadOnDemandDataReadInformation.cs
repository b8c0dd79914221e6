/*
 * Pairs one loaded slice of items with a total record count: a plain generic carrier of two
 * settable properties with no logic.
 */
namespace LoadOnDemandControllers
{
    #region Using Directives

    using System.Collections.Generic;
    using Interfaces.Entities.EntityRanges;

    #endregion

    public class LoadOnDemandDataReadInformation<T> : ILoadOnDemandDataReadInformation<T>
    {
        #region ILoadOnDemandDataReadInformation<T>

        public List<T> Data { get; set; }


        public double TotalRecords { get; set; }
     
        #endregion
    }
}
