/*
 * Records the id of a remote PD that failed to be created, and ToString always prints it.
 */
using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    public class RemotePDNotCreatedException : RemotePDsBaseException
    {
        #region FIELDS

        /// <summary>
        /// Left at 0 by the parameterless constructor, because no sentinel is assigned.
        /// </summary>
        private int _ID;

        #endregion FIELDS

        #region CONSTRUCTORS

        public RemotePDNotCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public RemotePDNotCreatedException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an ID that represents the remotepd that wasn't created.
        /// </summary>
        public int ID => _ID;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // No check comes before this, so a parameterless instance reports "ID = 0", the same
            // text as a real id of 0.
            data.AddCustomData("ID = " + ID.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
