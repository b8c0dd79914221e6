/*
 * Keeps entities in a dispatching observable collection, exposed as DataSource for binding, and
 * also indexes those implementing IEntitySimpleIdentifiable in an ID-keyed dictionary. Add and
 * Remove update both stores, Get and Count read the list, and the ID methods read the dictionary.
 */
using System;
using System.Collections.Generic;
using Interfaces.Collections;
using Interfaces.Entities.Base;
using Interfaces.Filtering;

namespace DesktopLibrary.Collections
{
    public class EntityList<T> : IEntityList<T>, IFilterIterable<T>
    {
        private Dictionary<int, T> _Dict;
        private IDispatchingObservableCollection<T> _List;

        public EntityList()
        {
            _Dict = new Dictionary<int, T>();
            _List = new ClassFactoryGeneralCollections().GenerateDispatchingObservableCollection<T>();
        }


        public IDispatchingObservableCollection<T> DataSource
        {
            get { return _List; }
        }


        public void Add(T entity)
        {
            if (entity is IEntitySimpleIdentifiable)
            {
                try
                {
                    IEntitySimpleIdentifiable entity_ = (IEntitySimpleIdentifiable)entity;
                    // Dictionary.Add throws on a duplicate ID and the catch swallows it: the
                    // dictionary keeps the first entity for that ID, while the new one is still
                    // appended to the list.
                    _Dict.Add(entity_.ID, entity);
                }
                catch { }
                
            }
            _List.Add(entity);
        }

        public void Remove(T entity)
        {
            if (entity is IEntitySimpleIdentifiable)
            {
                try
                {
                    IEntitySimpleIdentifiable entity_ = (IEntitySimpleIdentifiable)entity;
                    // The dictionary entry is removed by ID, so it goes even when the stored
                    // entity is a different instance with the same ID.
                    _Dict.Remove(entity_.ID);
                }
                catch { }
            }
            _List.Remove(entity);
        }

        public void Clear()
        {
            _List.Clear();
            _Dict.Clear();
        }

        public T GetByID(int id)
        {
            T retObj = default(T);
            if (!_Dict.TryGetValue(id, out retObj))
                throw new Exception(id.ToString());
            return retObj;
        }

        public T TryToGetByID(int id)
        {
            T retObj = default(T);
            if (!_Dict.TryGetValue(id, out retObj))
                return default(T);
            return retObj;
        }

        public bool ExistsID(int id)
        {
            T retObj = default(T);
            if (!_Dict.TryGetValue(id, out retObj))
                return false;
            return true;
        }

        public T Get(int index)
        {
            try
            {
                // One-based: Get(1) returns _List[0]; an out-of-range index, including 0, ends up
                // as a plain Exception.
                return _List[index - 1];
            }
            catch
            {
                throw new Exception();
            }
        }

        public int Count()
        {
            return _List.Count;
        }
    }
}
