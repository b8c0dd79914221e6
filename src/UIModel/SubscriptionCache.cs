using Interfaces.Managers;
using System;
using System.Collections.Generic;

namespace UIModel
{
	/// <summary>
	/// Guarda cada suscripción hecha para poder deshacerlas todas juntas con UnsubscribeAll.
	/// </summary>
	public class SubscriptionCache
	{
		#region VARIABLES
		/// <summary>
		/// Manager de mensajería
		/// </summary>
		private readonly IMessageManager _messageManager;

		/// <summary>
		/// Caché de acciones para desuscripción
		/// </summary>
		private readonly List<Action> _unsubscribeActions = new List<Action>();
		#endregion

		#region CONSTRUCTORS
		public SubscriptionCache(IMessageManager messageManager)
		{
			_messageManager = messageManager;
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Suscribe a un mensaje
		/// </summary>
		/// <typeparam name="TMessage">Tipo de mensaje</typeparam>
		/// <param name="onAction">Acción</param>
		public void Subscribe<TMessage>(Action<TMessage> onAction) where TMessage : IMessageBase
		{
			_messageManager.Subscribe(onAction);
			// Se captura la misma instancia del delegado para que Unsubscribe reciba exactamente
			// lo que se suscribió.
			_unsubscribeActions.Add(() => { _messageManager.Unsubscribe(onAction); });
		}

		/// <summary>
		/// Desuscribe todos los mensajes subscritos hasta el momento
		/// </summary>
		public void UnsubscribeAll()
		{
			foreach (Action unsubscribeAction in _unsubscribeActions)
			{
				unsubscribeAction();
			}
			// Tras vaciarla se puede volver a suscribir con el mismo objeto; llamar dos veces
			// seguidas no desuscribe nada la segunda vez.
			_unsubscribeActions.Clear();
		}
		#endregion
	}
}
