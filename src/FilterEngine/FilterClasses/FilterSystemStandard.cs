/*
 * Provides an entity filter whose Matches accepts every item, whatever the item or filter string.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.Filtering;

namespace FilterEngine.FilterClasses
{
    public class FilterSystemStandard : IEntityFilter
    {
        public bool Matches(object item, string filterString)
        {
            return true;
        }
    }
}
