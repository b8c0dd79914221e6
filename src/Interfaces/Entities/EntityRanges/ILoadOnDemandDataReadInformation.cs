/*
 * Loaded data of any type T with its record total, held as a double.
 */
using System.Collections.Generic;

namespace Interfaces.Entities.EntityRanges
{
    public interface ILoadOnDemandDataReadInformation<T>
    {
        List<T> Data { set; get; }
        double TotalRecords { set; get; }
    }
}
