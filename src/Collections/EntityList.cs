/*
 * Keeps entities in an observable collection from the class factory and, for those implementing
 * IEntitySimpleIdentifiable, also in a dictionary keyed by their integer ID. Add and Remove change
 * the dictionary before the list. ID lookups read only the dictionary, while Get and Count read
 * only the list.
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
    public class EntityList<T> : IEntityList<T>, IFilterIterable<T>
    {
        private Dictionary<int, T> _Dict;
        private IDispatchingObservableCollection<T> _List;

        public EntityList(IClassFactory classFactory)
        {
            _Dict = new Dictionary<int, T>();
            _List = classFactory.General.Collections.GenerateDispatchingObservableCollection<T>();
        }

        public IDispatchingObservableCollection<T> DataSource { get { return _List; } }
        public void Add(T entity)
        {
            if (entity is IEntitySimpleIdentifiable)
            {
                try
                {
                    IEntitySimpleIdentifiable identifiable = (IEntitySimpleIdentifiable)entity;
                    _Dict.Add(identifiable.ID, entity);
                }
                catch (Exception ex)
                {
                    // A repeated ID makes Dictionary.Add throw; the ID is turned into text for the
                    // already-defined error, and the entity is not added to the list.
                    throw new CollectionsEntityIDAlreadyDefinedException(typeof(T), ((IEntitySimpleIdentifiable)entity).ID.ToString(), ex);
                }
            }
            _List.Add(entity);
        }
        public void Remove(T entity)
        {
            if (entity is IEntitySimpleIdentifiable)
            {
                try
                {
                    IEntitySimpleIdentifiable identifiable = (IEntitySimpleIdentifiable)entity;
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
            // Both stores are cleared so the dictionary holds no entity that the list no longer
            // has.
            _List.Clear();
            _Dict.Clear();
        }
        public T GetByID(int id)
        {
            T result = default(T);
            if (!_Dict.TryGetValue(id, out result))
            {
                throw new CollectionsEntityIDNotFoundException(id.ToString(), null);
            }
            return result;
        }
        public T TryToGetByID(int id)
        {
            T result = default(T);
            if (!_Dict.TryGetValue(id, out result))
            {
                // default(T) is null for reference types and the zero value for value types, so a
                // stored default cannot be told apart from a missing ID; ExistsID settles that.
                return default(T);
            }
            return result;
        }
        public bool ExistsID(int id)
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
                // Get(1) returns the first item, while Get(0) asks for position -1; whatever the
                // indexer throws is wrapped in an index-not-valid error.
                return _List[index - 1];
            }
            catch (Exception ex)
            {
                throw new CollectionsEntityIndexNotValidException(index, ex);
            }
        }
        public int Count()
        {
            // Counts the list, which also holds entities without an ID, so the result can exceed
            // the number of IDs in the dictionary.
            return _List.Count;
        }
    }
}
