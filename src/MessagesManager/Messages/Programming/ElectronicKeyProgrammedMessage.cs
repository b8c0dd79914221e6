/*
 * Carries one IElectronicKey reference given to the constructor.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class ElectronicKeyProgrammedMessage : IMessageBase
    {
        #region Atributos
        private IElectronicKey _ElectronicKey;
        #endregion Atributos

        #region Constructores
        public ElectronicKeyProgrammedMessage(IElectronicKey electronicKey)
        {
            _ElectronicKey = electronicKey;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// The public setter allows the key to be swapped after the message is built; null is
        /// accepted here and in the constructor.
        /// </summary>
        public IElectronicKey ElectronicKey
        {
            get { return _ElectronicKey; }
            set { _ElectronicKey = value; }
        }
        #endregion
    }
}
