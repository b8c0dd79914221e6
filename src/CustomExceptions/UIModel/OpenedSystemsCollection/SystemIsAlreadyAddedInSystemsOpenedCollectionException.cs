using CustomExceptions.UIModel.OpenedSystemsCollection.Base;
using Interfaces.Services;
using System;

namespace CustomExceptions.UIModel.OpenedSystemsCollection
{
    /// <summary>
    /// Exception thrown when the system is already added in the installation opened systems collection
    /// </summary>
    public class SystemIsAlreadyAddedInSystemsOpenedCollectionException : OpenedSystemsCollectionBaseException
    {
        /// <summary>
        /// The context is stored by reference as given.
        /// </summary>
        private ISystemContext _SystemContext;

        /// <summary>
        /// Default constructor for the system is already added in systems opened collection
        /// </summary>
        /// <param name="systemContext">System context</param>
        public SystemIsAlreadyAddedInSystemsOpenedCollectionException(ISystemContext systemContext, System.Exception innerException = null) : base(innerException)
        {
            _SystemContext = systemContext;
        }

        /// <summary>
        /// System context
        /// </summary>
        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // A null context throws here; the text is whatever the context type's ToString
            // returns.
            e.AddCustomData("SystemContext = " + SystemContext.ToString());
            return e.ToString();
        }
    }
}
