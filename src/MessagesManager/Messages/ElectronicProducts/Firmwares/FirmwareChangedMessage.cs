/*
 * Carries one IFirmware reference, which the constructor sets.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Firmwares
{
    public class FirmwareChangedMessage : IMessageBase
    {
        #region Atributos
        private IFirmware _Item;
        #endregion Atributos
        #region Constructores
        public FirmwareChangedMessage(IFirmware item)
        {
            _Item = item;
        }
        #endregion Constructores
        #region Propiedades
        /// <summary>
        /// The public setter lets any code that holds the message swap the item after creation;
        /// null is allowed here and in the constructor.
        /// </summary>
        public IFirmware Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
        #endregion Propiedades

    }
}
