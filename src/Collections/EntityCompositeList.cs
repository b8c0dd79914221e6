/*
 * Holds entities in insertion order in an observable collection made by the class factory.
 * Entities that implement IEntityCompositeIdentifiable are also indexed by their string ID in a
 * dictionary. Add and Remove update the dictionary first, so a rejected ID stops the entity from
 * reaching the list. ID lookups read only the dictionary, while Get and Count read only the list.
 */
using System;
using System.Collections.Generic;
using Interfaces.Collections;
using Interfaces.Entities.Base;
using Interfaces.ClassFactory;
using CustomExceptions.Entities.Collections;
using Interfaces.Filtering;

namespace Collections
{
    public class EntityCompositeList<T> : IEntityCompositeList<T>, IFilterIterable<T>
    {
        /// <summary>
        /// Maps each string ID to its entity; entities without the interface never appear here, so
        /// they can be reached only by position.
        /// </summary>
        private Dictionary<string, T> _Dict;
        private IDispatchingObservableCollection<T> _List;

        public EntityCompositeList(IClassFactory classFactory)
        {
            _Dict = new Dictionary<string, T>();
            _List = classFactory.General.Collections.GenerateDispatchingObservableCollection<T>();
        }

        /// <summary>
        /// Returns the list instance itself, so changes made through it are not mirrored in the ID
        /// dictionary.
        /// </summary>
        public IDispatchingObservableCollection<T> DataSource { get { return _List; } }
        public void Add(T entity)
        {
            if (entity is IEntityCompositeIdentifiable)
            {
                try
                {
                    IEntityCompositeIdentifiable identifiable = (IEntityCompositeIdentifiable)entity;
                    // Dictionary.Add throws on a repeated ID, and that is rethrown as an
                    // already-defined error before the list is touched.
                    _Dict.Add(identifiable.ID, entity);
                }
                catch (Exception ex)
                {
                    throw new CollectionsEntityIDAlreadyDefinedException(typeof(T), ((IEntityCompositeIdentifiable)entity).ID, ex);
                }
            }
            _List.Add(entity);
        }
        public void Remove(T entity)
        {
            if (entity is IEntityCompositeIdentifiable)
            {
                try
                {
                    IEntityCompositeIdentifiable identifiable = (IEntityCompositeIdentifiable)entity;
                    // Dictionary.Remove returns false rather than throwing for an ID it does not
                    // hold, and the entity is still removed from the list.
                    _Dict.Remove(identifiable.ID);
                }
                catch (Exception ex)
                {
                    throw new CollectionsEntityNotFoundException<T>(typeof(T), entity, ex);
                }
            }
            _List.Remove(entity);
        }
        public void Clear()
        {
            _List.Clear();
            _Dict.Clear();
        }
        public T GetByID(string id)
        {
            T result = default(T);
            if (!_Dict.TryGetValue(id, out result))
            {
                throw new CollectionsEntityIDNotFoundException(id, null);
            }
            return result;
        }
        public T TryToGetByID(string id)
        {
            T result = default(T);
            if (!_Dict.TryGetValue(id, out result))
            {
                return default(T);
            }
            return result;
        }
        public bool ExistsID(string id)
        {
            T result = default(T);
            if (!_Dict.TryGetValue(id, out result))
            {
                return false;
            }
            return true;
        }
        public T Get(int index)
        {
            try
            {
                // Positions start at 1: Get(1) reads item 0 and Get(Count()) reads the last; any
                // exception from the indexer is rethrown with the requested index.
                return _List[index - 1];
            }
            catch (Exception ex)
            {
                throw new CollectionsEntityIndexNotValidException(index, ex);
            }
        }
        public int Count()
        {
            return _List.Count;
        }
    }
}
