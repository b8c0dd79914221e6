using CustomExceptions.UIModel.OpenedSystemsCollection.Base;
using System;

namespace CustomExceptions.UIModel.OpenedSystemsCollection
{
    /// <summary>
    /// Exception thrown when the system is not found in the installation opened systems collection
    /// </summary>
    public class SystemNotFoundInSystemsOpenedCollectionException : OpenedSystemsCollectionBaseException
    {
        /// <summary>
        /// Every ID is logged, zero and negatives included, because no value is treated as a
        /// marker.
        /// </summary>
        private int _IDSystem;

        /// <summary>
        /// Default constructor for the system not found in systems opened collection
        /// </summary>
        /// <param name="idSystem">System ID</param>
        public SystemNotFoundInSystemsOpenedCollectionException(int idSystem, System.Exception innerException = null) : base(innerException)
        {
            _IDSystem = idSystem;
        }

        /// <summary>
        /// System ID
        /// </summary>
        public int IDSystem
        {
            get { return _IDSystem; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // An int cannot be null, so this line always succeeds.
            e.AddCustomData("IDSystem = " + IDSystem.ToString());
            return e.ToString();
        }
    }
}
