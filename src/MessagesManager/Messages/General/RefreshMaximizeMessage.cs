/*
 * Carries one boolean, which the constructor sets.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshMaximizeMessage: IMessageBase
    {
    
    #region "Variables globales"
        private  bool _Maximized;
        #endregion
    #region "Constructores"
        public RefreshMaximizeMessage(bool maximized)
        {
            _Maximized = maximized;
        }
    #endregion
    #region "Propiedades"
	    /// <summary>
	    /// The public setter means the value read may differ from the one passed in, if code has
	    /// assigned it since.
	    /// </summary>
	    public bool Maximized
        {
            get { return _Maximized; }
            set { _Maximized = value; }
        }	
    #endregion

    }
}
