/*
 * Carries the entity Type involved in the failure and always adds it to the ExceptionData text
 * produced by ToString.
 */
using CustomExceptions.Entities.Collections.Base;
using System;

namespace CustomExceptions.Entities.Collections
{
    public class CollectionsEntityDoesNotSupportIDException : CollectionsException
    {
        #region Fields

        private Type _Type;

        #endregion Fields

        /// <summary>
        /// The only constructor takes the type, so there is no unset state to test for.
        /// </summary>
        public CollectionsEntityDoesNotSupportIDException(Type entityType, Exception innerException = null)
            : base(innerException)
        {
            _Type = entityType;
        }

        #region Properties

        public Type EntityType
        {
            get
            {
                return _Type;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Appended without a marker check; the line reads "EntityType = " followed by
            // Type.ToString(), which gives the full type name.
            excData.AddCustomData("EntityType = " + EntityType.ToString() + "");

            return excData.ToString();
        }

        #endregion Overrides
    }
}
