/*
 * Carries a RemotePDType and two integers, NumItems and Quantity, all fixed at construction and
 * read-only.
 */
using Interfaces.Managers;
using System;
using Types.Entities.CLIQ;

namespace MessagesManager.Messages.RemotePDList
{
    public class RemotePDCreateRangeMessage : IMessageBase
    {
        #region Atributos
        private int _NumItems;
        private RemotePDType _Type;
        private int _Quantity;
        #endregion Atributos
        #region Constructores
        /// <summary>
        /// The argument order is type, numItems, quantity. Swapping the two ints still compiles,
        /// since both are int, and neither is checked for zero or negative values.
        /// </summary>
        public RemotePDCreateRangeMessage(RemotePDType type, int numItems, int quantity)
        {
            _NumItems = numItems;
            _Type = type;
            _Quantity = quantity;
        }
        #endregion Constructores
        #region Propiedades
        public int NumItems
        {
            get { return _NumItems; }
        }
        public RemotePDType Type
        {
            get { return _Type; }
        }
        public int Quantity
        {
            get { return _Quantity; }
        }
        #endregion Propiedades

    }
}
