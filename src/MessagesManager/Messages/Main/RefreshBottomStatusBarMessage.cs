/*
 * Carries one writable flag, SystemClosed; the constructor default is false, so new
 * RefreshBottomStatusBarMessage() reports SystemClosed as false.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.Main
{
    public class RefreshBottomStatusBarMessage : IMessageBase
    {
        #region Properties
        private bool _SystemClosed;
        public bool SystemClosed { get => _SystemClosed; set => _SystemClosed = value; }
        #endregion

        #region Construction

        public RefreshBottomStatusBarMessage(bool systemClosed = false)
        {
            _SystemClosed = systemClosed;
        }

        #endregion
    }
}
