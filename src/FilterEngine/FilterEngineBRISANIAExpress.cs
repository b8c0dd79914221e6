/*
 * Copies each system from a filter iterable, in index order, into a new entity list made by the
 * injected class factory; the filter string is not used.
 */
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.Filtering;

namespace FilterEngine
{
    public class FilterEngineBRISANIAExpress : IFilterEngine
    {
        private IClassFactory _ClassFactory;
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        public FilterEngineBRISANIAExpress(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public IEntityList<ISystem> Filter(IFilterIterable<ISystem> data, string filterString)
        {
            IEntityList<ISystem> returnList = ClassFactory.Entities.GenerateEntityList<ISystem>();

            // A null source returns the empty list instead of throwing.
            if (data == null) return returnList;
            int dataCount = data.Count();

            // Indexing is one-based: with Count 3 the loop reads Get(1), Get(2), Get(3).
            for (int i = 1; i <= dataCount; i++)
            {
                returnList.Add(data.Get(i));
            }

            return returnList;
        }
    }
}
