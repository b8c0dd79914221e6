/*
 * Presents an entity list's DataSource through a filterable WPF ListCollectionView, which Source
 * exposes for binding. Count, Get and GetByID enumerate the view, so they see only the items that
 * pass the current filter. The constructor reads Application.Current.Dispatcher directly and
 * builds the view on it, so a WPF Application must exist.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Threading;
using CustomExceptions.Entities.Collections;
using CustomExceptions.General;
using Interfaces.Collections;
using Interfaces.Entities.Base;
using Interfaces.Filtering;

namespace DesktopLibrary.Collections
{
    public class EntityViewDesktop<T> : IEntityView<T>, IFilterIterable<T>
    {
        private ICollectionView _View;
        private Func<object, object, bool> _FilterLogic;
        private object _FilterArgs;
        private Dispatcher _CurrentDispatcher;

        public EntityViewDesktop(IEntityList<T> entityList)
        {
            _CurrentDispatcher = System.Windows.Application.Current.Dispatcher;
            _CurrentDispatcher.Invoke(
                () =>
                {
                    // The view is built over the same dispatching collection, so it reflects later
                    // Add and Remove calls on the entity list.
                    IList collectionCast = entityList.DataSource as IList;
                    _View = new ListCollectionView(collectionCast);
                }
            );
        }



        private ICollectionView View
        {
            get { return _View; }
        }

        public object Source
        {
            get { return _View; }
        }

        public int Count()
        {
            // Counts by enumerating the filtered view, so the cost grows with the number of items.
            return View.Cast<object>().Count();
        }

        public T Get(int index)
        {
            // One-based like EntityList.Get: index 1 returns the first visible item, and 0 or any
            // index past the end throws.
            int count = 1;
            foreach (T item in View)
            {
                if (count == index)
                {
                    return item;
                }
                count += 1;
            }
            throw new CollectionsEntityIndexNotValidException(index);
        }

        public T GetByID(int id)
        {
            try
            {
                // The foreach casts each item, so an element type not implementing
                // IEntitySimpleIdentifiable raises InvalidCastException, which is reported as not
                // supporting IDs.
                foreach (IEntitySimpleIdentifiable item in View)
                {
                    if (item.ID == id)
                    {
                        return (T)item;
                    }
                }
                throw new CollectionsEntityIDNotFoundException(id.ToString());
            }
            catch(InvalidCastException e)
            {
                throw new CollectionsEntityDoesNotSupportIDException(typeof(T), e);
            }
        }

        public void SetFilter(Func<object, object, bool> filterLogic, object filterArgs)
        {
            _FilterLogic = filterLogic;
            _FilterArgs = filterArgs;
            // Assigning Filter makes the view re-evaluate every item; FilterFunction passes each
            // item along with the stored arguments to the filter logic.
            _View.Filter = new Predicate<object>(FilterFunction);
        }

        public void ClearFilter()
        {
            _FilterLogic = null;
            _FilterArgs = null;
            // A null filter shows all items again.
            _View.Filter = null;
        }

        private bool FilterFunction(object sender)
        {
            return _FilterLogic(sender, _FilterArgs);
        }     
    }
}
