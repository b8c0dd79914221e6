/*
 * Carries one ISystem through a property with a public setter, so the system can be replaced after
 * construction; the constructor stores it unchecked.
 */
#region Using directives

using Interfaces.Entities.Systems;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.OverdueKey
{
    public class ShowSimpleOverdueKeyCardInListMessage : IMessageBase
    {
        #region Properties

        private ISystem _System;
        public ISystem System { get => _System; set => _System = value; }
        #endregion

        #region Construction

        public ShowSimpleOverdueKeyCardInListMessage(ISystem system)
        {
            _System = system;
        }

        #endregion
    }
}
