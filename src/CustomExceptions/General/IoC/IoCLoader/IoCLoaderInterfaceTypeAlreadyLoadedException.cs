/*
 * IoC loader exception carrying an interface name. The only constructor stores it, and ToString
 * adds it to the ExceptionData text unless the name is the empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderInterfaceTypeAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// Initialized to "" yet always replaced by the constructor.
        /// </summary>
        private string _InterfaceName = "";

        #endregion

        #region Constructors

        public IoCLoaderInterfaceTypeAlreadyLoadedException(string interfaceName, Exception innerException = null) : base(innerException)
        {
            _InterfaceName = interfaceName;
        }

        #endregion

        #region Public Properties

        public string InterfaceName
        {
            get
            {
                return _InterfaceName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Empty names are skipped; "IUserService" adds "InterfaceName = IUserService".
            if (!InterfaceName.Equals(""))
            {
                exceptionData.AddCustomData("InterfaceName = " + InterfaceName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
