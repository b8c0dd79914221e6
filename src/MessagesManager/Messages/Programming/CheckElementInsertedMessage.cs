/*
 * Carries one identity value typed as object, which a public setter can replace.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class CheckElementInsertedMessage : IMessageBase
    {
        #region Atributos
        private object _CliqIdentity;
        #endregion Atributos
        #region Constructores
		public CheckElementInsertedMessage(object cliqIdentity)
		{
			_CliqIdentity = cliqIdentity;
		}
		#endregion Constructores
		#region Propiedades
		/// <summary>
		/// Because the value is a plain object, any value or null is accepted, and receivers must
		/// cast or test it before use.
		/// </summary>
		public object CLiqIdentity
		{
			get { return _CliqIdentity; }
			set { _CliqIdentity = value; }
		}
        #endregion Propiedades
    }
}
