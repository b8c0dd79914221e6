/*
 * Bundles a ViewType, a string message and a Guid, set once in the constructor and exposed through
 * getters only.
 */
using Interfaces.Managers;
using System;
using Types.Views;

namespace MessagesManager.Messages.General
{
    public class ImageChangedMessage : IMessageBase
    {

        #region"Variables"
        private ViewType _ViewType;
        /// <summary>
        /// The string is stored as passed, null included, and no property lets it change after
        /// construction.
        /// </summary>
        private string _Message;
        private Guid _Guid;
        #endregion
        #region "Constructores"
        public ImageChangedMessage(ViewType viewType, string message, Guid guid)
        {
            _ViewType = viewType;
            _Message = message;
            _Guid = guid;
        }
        #endregion
        #region "Propiedades"
        public ViewType ViewType
        {
            get { return _ViewType; }
        }
        public string Message
        {
            get { return _Message; }
        }
        public Guid Guid
        {
            get { return _Guid; }
        }
        #endregion
    }
}
