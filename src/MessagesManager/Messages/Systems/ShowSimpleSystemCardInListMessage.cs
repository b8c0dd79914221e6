/*
 * Carries an ISystem, a UIBehaviour mode, an IsForNotes flag and a window title; the constructor
 * requires all four, and each stays settable afterwards.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.Systems
{
    public class ShowSimpleSystemCardInListMessage : IMessageBase
    {
        private ISystem _System;
        private UIBehaviour _Mode;
        private bool _IsForNotes;
        private string _WindowTitle;

        public ISystem System { get => _System; set => _System = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }
        public bool IsForNotes { get => _IsForNotes; set => _IsForNotes = value; }
        public string WindowTitle { get => _WindowTitle; set => _WindowTitle = value; }

        /// <summary>
        /// The title parameter becomes WindowTitle and is stored as given, null or empty included;
        /// no value here is derived from the system.
        /// </summary>
        public ShowSimpleSystemCardInListMessage(ISystem system, UIBehaviour mode, bool isForNotes, string title)
        {
            _System = system;
            _Mode = mode;
            _IsForNotes = isForNotes;
            _WindowTitle = title;

        }
    }
}
