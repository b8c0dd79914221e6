/*
 * Carries one IProgrammingDeviceOptions reference passed to the constructor.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts
{
    public class PDSetupOptionsChangedMessage : IMessageBase
    {
        #region Atributos
        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;
        #endregion
        #region Constructores
        public PDSetupOptionsChangedMessage(IProgrammingDeviceOptions programmingDeviceOptions )
        {
            _ProgrammingDeviceOptions= programmingDeviceOptions;
        }
        #endregion
        #region "Propiedades"
        /// <summary>
        /// Both getter and setter are public, so any holder can replace the options reference after
        /// construction. Neither the constructor nor the setter checks for null.
        /// </summary>
        public IProgrammingDeviceOptions ProgrammingDeviceOptions
	    {
		    get { return _ProgrammingDeviceOptions; }
            set { _ProgrammingDeviceOptions = value; }
        }

	    #endregion
	}

}
