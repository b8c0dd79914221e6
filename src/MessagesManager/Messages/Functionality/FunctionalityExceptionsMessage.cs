/*
 * Holds an id, a text and a checked flag; unlike most messages here all three have public setters,
 * so a receiver can change them after construction.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.Functionality
{
    public class FunctionalityExceptionsMessage : IMessageBase
    {
        #region Properties

        private int _ID;
        public int ID { get => _ID; set => _ID = value; }

        private string _Text;
        public string Text { get => _Text; set => _Text = value; }

        private bool _IsChecked;
        public bool IsChecked { get => _IsChecked; set => _IsChecked = value; }
        #endregion

        #region Construction

        /// <summary>
        /// isChecked defaults to false when omitted, so new FunctionalityExceptionsMessage(3, "x")
        /// yields IsChecked false.
        /// </summary>
        public FunctionalityExceptionsMessage(int id, string text, bool isChecked = false)
        {
            _ID = id;
            _Text = text;
            _IsChecked = isChecked;
        }

        #endregion
    }
}
