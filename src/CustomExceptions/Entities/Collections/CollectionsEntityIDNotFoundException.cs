/*
 * Carries the ID string that a collection lookup reported as missing and adds it to the
 * ExceptionData text when it is not empty.
 */
using CustomExceptions.Entities.Collections.Base;
using System;

namespace CustomExceptions.Entities.Collections
{
    public class CollectionsEntityIDNotFoundException : CollectionsException
    {
        #region Fields

        /// <summary>
        /// Initialised empty and replaced by the constructor argument, so ToString only skips an ID
        /// the caller passed as empty.
        /// </summary>
        private String _ID = "";

        #endregion Fields

        public CollectionsEntityIDNotFoundException(String id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #region Properties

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

            // For id "42" the text gains "ID = 42".
            if (!ID.Equals (""))
            {
                excData.AddCustomData("ID = " + ID + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
