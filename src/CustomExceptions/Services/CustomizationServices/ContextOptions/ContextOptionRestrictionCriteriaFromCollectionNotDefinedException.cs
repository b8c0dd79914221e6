/*
 * Context-option exception that records which ContextOptionsCollectionType it concerns. The
 * collection is required, stored once, exposed read-only, and always printed by ToString.
 */
using System;
using CustomExceptions.Services.ContextOptions.Base;
using Types.Views;

namespace CustomExceptions.Services.CustomizationServices.ContextOptions
{
    public class ContextOptionRestrictionCriteriaFromCollectionNotDefinedException : ContextOptionsBaseException
    {
        #region Variables
        private ContextOptionsCollectionType _Collection;
        #endregion

        public ContextOptionRestrictionCriteriaFromCollectionNotDefinedException(ContextOptionsCollectionType collection, Exception innerException = null) : base(innerException)
        {
            // Stored as given, with no check on the value.
            this._Collection = collection;
        }

        #region Properties

        public ContextOptionsCollectionType Collection
        {
            get
            {
                return _Collection;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Added for every instance through the value's own ToString.
            builder.AddCustomData("Collection = " + Collection.ToString());

            return builder.ToString();
        }
    }
}
