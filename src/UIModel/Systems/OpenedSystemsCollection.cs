using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.Systems;
using MessagesManager.Messages.Systems;
using System;
using System.Collections.Generic;

namespace UIModel.Systems
{
	/// <summary>
	/// Sistemas abiertos indexados por ID de sistema en un diccionario y en una lista ordenada que
	/// se expone. Ambos deben mantenerse sincronizados en cada alta y baja.
	/// </summary>
	public class OpenedSystemsCollection : Utilities.PropertyChangedNotifierSource, IOpenedSystemsCollection
	{
		#region CONSTRUCTORS
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="classFactory">Factoria de clases</param>
		public OpenedSystemsCollection(IClassFactory classFactory)
		{
			_ClassFactory = classFactory;
			_Dict = new Dictionary<int, ISystemContext>();
			// La lista la genera la factoría como colección observable con reenvío; es la que se
			// enlaza desde la vista.
			_List = classFactory.General.Collections.GenerateDispatchingObservableCollection<ISystemContext>();
		}
		#endregion

		#region VARIABLES
		/// <summary>
		/// Instancia de la factoria de clases
		/// </summary>
		private IClassFactory _ClassFactory;

		/// <summary>
		/// Instancia del manager de mensajes
		/// </summary>
		private IMessageManager _MessageManager;

		/// <summary>
		/// Diccionario de sistemas abiertos
		/// </summary>
		private Dictionary<int, ISystemContext> _Dict;

		/// <summary>
		/// Contenido de la lista de sistemas abiertos
		/// </summary>
		private IDispatchingObservableCollection<ISystemContext> _List;

		/// <summary>
		/// Sistema activo
		/// </summary>
		private ISystemContext _ActiveSystem;
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Obtiene la instancia de la factoria de clases
		/// </summary>
		private IClassFactory ClassFactory => _ClassFactory;

		/// <summary>
		/// Obtiene la instancia del manager de mensajes
		/// </summary>
		private IMessageManager MessageManager
		{
			get
			{
				if (_MessageManager == null)
				{
					_MessageManager = ClassFactory.Managers.MessageManager();
				}
				return _MessageManager;
			}
		}

		/// <summary>
		/// Obtiene el contenido de la lista de sistemas abiertos
		/// </summary>
		public IDispatchingObservableCollection<ISystemContext> Data => _List;

		/// <summary>
		/// Obtiebe o establece el sistema activo
		/// </summary>
		public ISystemContext ActiveSystem
		{
			get
			{
				return _ActiveSystem;
			}
			set
			{
				_ActiveSystem = value;
				Changed(nameof(ActiveSystem));

				// Asignar null notifica la propiedad, pero no envía ActiveSystemChangedMessage.
				// Volver a asignar el mismo sistema sí envía el mensaje.
				if (value != null)
				{
					BroadCastChangeActiveSystemMessage(value);
				}
			}
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Añade un nuevo sistema a los sistemas abiertos
		/// </summary>
		/// <param name="systemContext">Contexto del sistema</param>
		/// <param name="setActive">Indica si el sistema debe ser activado tras añadirlo</param>
		public void AddSystem(ISystemContext systemContext, bool setActive = true)
		{
			if (systemContext == null)
			{
				throw new ArgumentNullException("SystemContext");
			}

			ISystemContext sysCont = null;
			// La clave es System.ID, así que un contexto distinto para un sistema ya abierto
			// también se rechaza.
			if (_Dict.TryGetValue(systemContext.System.ID, out sysCont))
			{
				throw new CustomExceptions.UIModel.OpenedSystemsCollection.SystemIsAlreadyAddedInSystemsOpenedCollectionException(systemContext);
			}

			_Dict.Add(systemContext.System.ID, systemContext);
			_List.Add(systemContext);

			// El primer sistema abierto siempre pasa a ser el activo, aunque setActive sea false.
			if (setActive || _List.Count == 1)
				ActiveSystem = systemContext;
		}

		/// <summary>
		/// Elimina un sistema de los sistemas abiertos
		/// </summary>
		/// <param name="systemContext">Contexto del sistema</param>
		public void RemoveSystem(ISystemContext systemContext)
		{
			if (systemContext == null)
			{
				throw new ArgumentNullException("SystemContext");
			}

			ISystemContext sysCont = null;
			if (!_Dict.TryGetValue(systemContext.System.ID, out sysCont))
			{
				throw new CustomExceptions.UIModel.OpenedSystemsCollection.SystemInSystemsOpenedCollectionNotFoundException(systemContext);
			}

			_Dict.Remove(systemContext.System.ID);
			// Se quita la instancia guardada, no la recibida, por si son contextos distintos con
			// el mismo ID.
			_List.Remove(sysCont);

			// Si el sistema eliminado era el activo
			if (ActiveSystem == sysCont)
			{
				// Se selecciona un sistema activo entre los restantes o ninguno si no se han abierto más
				if (_List.Count == 0)
					ActiveSystem = null;
				else
					ActiveSystem = _List[0];
			}		
		}

		/// <summary>
		/// Obtiene el nº de sistemas abiertos
		/// </summary>
		/// <returns>Número de sistemas abiertos</returns>
		public int GetNumSystems()
		{
			return _List.Count;
		}

		/// <summary>
		/// Obtiene el contexto por el ID del sistema
		/// </summary>
		/// <param name="idSystem">ID del sistema</param>
		/// <returns>Devuelve el contexto del sistema o null</returns>
		public ISystemContext GetSystemContextByIDSystem(int idSystem)
		{
			// Recorre con índices de base 1 mediante GetSystem; si no encuentra el sistema lanza
			// una excepción en lugar de devolver null, al contrario de lo que dice el resumen.
			for (int i = 1, l = GetNumSystems(); i <= l; ++i)
				if (GetSystem(i).System.ID == idSystem)
					return GetSystem(i);

			throw new CustomExceptions.UIModel.OpenedSystemsCollection.SystemNotFoundInSystemsOpenedCollectionException(idSystem);
		}

		/// <summary>
		/// Obtiene un sistema
		/// </summary>
		/// <param name="index">Índice del sistema (empezando en 1)</param>
		/// <returns>Sistema</returns>
		public ISystemContext GetSystem(int index)
		{
			// Índice con base 1: GetSystem(1) es el primero; 0 o un valor mayor que el recuento
			// lanzan excepción.
			return _List[index - 1];
		}

		/// <summary>
		/// Indica si un sistema está abierta
		/// </summary>
		/// <param name="idSystem">ID del sistema</param>
		/// <returns>Booleano indicando si está abierto</returns>
		public bool IsSystemOpened(int idSystem)
		{
			for (int i = 1, l = GetNumSystems(); i <= l; ++i)
				if (GetSystem(i).System.ID == idSystem)
					return true;

			return false;
		}

		/// <summary>
		/// Obtiene el nº de sistemas con cambios pendientes
		/// </summary>
		/// <returns>Número de sistemas con cambios pendientes</returns>
		public int GetNumSystemsWithPendingChanges()
		{
			int iCount = 0;

			for (int i = 0, l = _List.Count; i < l; i++)
			{
				if (_List[i].PendingChanges)
				{
					iCount++;
				}
			}

			return iCount;
		}

		/// <summary>
		/// Obtiene la lista de sistemas con cambios pendientes
		/// </summary>
		/// <returns>Devuelve la lista de sistemas con cambios pendientes</returns>
		public List<ISystemContext> GetListOfSystemsWithPendingChanges()
		{
			List<ISystemContext> listOfSystemsWithPendingChanges = new List<ISystemContext>();

			for (int i = 0, l = _List.Count; i < l; i++)
			{
				if (_List[i].PendingChanges)
				{
					listOfSystemsWithPendingChanges.Add(_List[i]);
				}
			}

			return listOfSystemsWithPendingChanges;
		}

		/// <summary>
		/// Lanza un mensaje de cambio de sistema activo
		/// </summary>
		private void BroadCastChangeActiveSystemMessage(ISystemContext systemContext)
		{
			MessageManager.Send(new ActiveSystemChangedMessage(systemContext));
		}
		#endregion
	}
}
