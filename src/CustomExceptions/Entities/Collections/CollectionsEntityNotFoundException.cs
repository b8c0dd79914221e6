/*
 * Generic exception that keeps both the entity's Type and the entity value of type T, and writes
 * both into the ExceptionData text.
 */
using CustomExceptions.Entities.Collections.Base;
using System;

namespace CustomExceptions.Entities.Collections
{
    public class CollectionsEntityNotFoundException<T> : CollectionsException
    {
        #region Fields

        private Type _EntityType;
        private T _Entity;

        #endregion Fields

        /// <summary>
        /// The caller passes the type separately from the entity; it is not taken from T.
        /// </summary>
        public CollectionsEntityNotFoundException(Type entityType, T entity, Exception innerException = null)
            : base(innerException)
        {
            _EntityType = entityType;
            _Entity = entity;
        }

        #region Properties

        public Type EntityType
        {
            get
            {
                return _EntityType;
            }
        }

        public T Entity
        {
            get
            {
                return _Entity;
            }
        }

        #endregion Properties

        #region Overrides

        /// <summary>
        /// Both lines are added unconditionally; Entity contributes whatever its own ToString
        /// returns, so a T without an override prints its type name.
        /// </summary>
        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            excData.AddCustomData("EntityType = " + EntityType.ToString() + "");
            excData.AddCustomData("Entity = " + Entity.ToString() + "");

            return excData.ToString();
        }

        #endregion Overrides
    }
}
