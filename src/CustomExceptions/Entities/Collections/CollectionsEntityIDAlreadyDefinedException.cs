/*
 * Carries the entity Type and the ID reported as already defined, and writes the ID into the
 * ExceptionData text when it is non-empty.
 */
using CustomExceptions.Entities.Collections.Base;
using System;

namespace CustomExceptions.Entities.Collections
{
    public class CollectionsEntityIDAlreadyDefinedException : CollectionsException
    {
        #region Fields

        private Type _EntityType;
        /// <summary>
        /// Starts empty; the only constructor overwrites it with the caller's id.
        /// </summary>
        private String _ID = "";

        #endregion Fields

        public CollectionsEntityIDAlreadyDefinedException(Type entityType, String id, Exception innerException = null)
            : base(innerException)
        {
            _EntityType = entityType;
            _ID = id;
        }

        #region Properties

        public Type EntityType
        {
            get
            {
                return _EntityType;
            }
        }

        public String ID
        {
            get
            {
                return _ID;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Only ID is written here; EntityType is reachable through its property but is not
            // part of the text. Example: id "A7" adds "ID = A7".
            if (!ID.Equals (""))
            {
                excData.AddCustomData("ID = " + ID + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
