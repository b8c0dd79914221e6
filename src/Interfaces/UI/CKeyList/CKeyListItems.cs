using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Types.CKeyList;
using Types.Entities.CLIQ;
using UIModel.Lists;

namespace Interfaces.UI.CKeyList
{
	/// <summary>
	/// Lista observable de elementos de cliq-key, mantenida ordenada por tipo; los métodos por
	/// posición usan índices que empiezan en 1.
	/// </summary>
	public class CKeyListItems : BaseListItems, ICKeyListItems
	{
		#region CONSTRUCTORS
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="classFactory">Instancia de la factoria de clase</param>
		public CKeyListItems(IClassFactory classFactory)
		{
			_ClassFactory = classFactory;

			_Data = new ObservableCollection<ICKeyListItem>();

			_IDList = base.IDList;
		}
		#endregion

		#region VARIABLES
		/// <summary>
		/// Instancia de la factoria de clases
		/// </summary>
		private IClassFactory _ClassFactory;

		/// <summary>
		/// Conjunto de elementos que contiene este objeto
		/// </summary>
		private ObservableCollection<ICKeyListItem> _Data;

		/// <summary>
		/// ID de la lista
		/// </summary>
		private int _IDList;

		/// <summary>
		/// Predicado que indica si un elemento de la lista, puede marcarse para programación
		/// </summary>
		private Predicate<object> _CanMarkToProgramElements;
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Obtiene la instancia de la factoria de clases
		/// </summary>
		private IClassFactory ClassFactory => _ClassFactory;

		#region BASE LIST ITEMS INTERFACE
		/// <summary>
		/// ID de la lista
		/// </summary>
		public override int IDList => _IDList;
		#endregion

		/// <summary>
		/// Contenido de la lista
		/// </summary>
		public ObservableCollection<ICKeyListItem> Data => _Data;
		#endregion

		#region PREDICATES
		/// <summary>
		/// Predicado que indica si un elemento de la lista puede marcarse para programar
		/// </summary>
		public Predicate<object> CanMarkToProgramElements
		{
			get
			{
				return _CanMarkToProgramElements;
			}
			set
			{
				_CanMarkToProgramElements = value;
			}
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Este método se lanza para saber si un cliq-key puede marcarse para programar
		/// </summary>
		/// <param name="parameter">Parámetro</param>
		/// <returns>Devuelve si un elemento de la lista puede marcarse para programar</returns>
		private bool CanMarkToProgram(object parameter)
		{
			if (_CanMarkToProgramElements != null)
			{
				return _CanMarkToProgramElements(parameter);
			}

			return false;
		}
		#endregion

		#region CKeyListItems INTERFACE
		/// <summary>
		/// Añade un cliq-key a la lista
		/// </summary>
		/// <param name="cKey">Cliq-key</param>
		/// <returns>Devuelve el elemento de la lista del cliq-key</returns>
		public ICKeyListItem AddCKey(ICKey cKey)
		{
			CKeyListItem cKeyListItem = new CKeyListItem(ClassFactory, cKey);
			// El predicado recibe la información de programación del cliq-key, no el elemento; sin
			// predicado asignado el elemento nunca puede marcarse.
			cKeyListItem.CanMarkToProgram = CanMarkToProgram(cKeyListItem.CLIQProgrammingInformation);

			_Data.Add(cKeyListItem);

			// Reordenamos la lista por tipo de cliq-key
			var dataCopy = new ObservableCollection<ICKeyListItem>();

			// Se copia a una colección aparte porque la consulta es diferida y _Data se vacía
			// antes de recorrerla.
			for (int i = 0; i < _Data.Count; i++)
				dataCopy.Add(_Data[i]);

			// orderby es un orden estable, así que los cliq-keys del mismo tipo conservan su orden
			// de inserción; el nuevo queda el último de su tipo.
			var sortedData = from m in dataCopy
							  orderby m.CKeyType
							  select m;

			// Vaciar y volver a llenar lanza un Reset y un Add por elemento a los observadores,
			// con un coste proporcional a la lista en cada alta.
			_Data.Clear();

			foreach (var item in sortedData)
				_Data.Add(item);

			return cKeyListItem;
		}

		/// <summary>
		/// Elimina un elemento de la lista
		/// </summary>
		/// <param name="index">Indice del elemento</param>
		public void RemoveItem(int index)
		{
			Data.RemoveAt(index - 1);
		}

		/// <summary>
		/// Elimina un elemento de la lista
		/// </summary>
		/// <param name="item">Elemento</param>
		public void RemoveItem(ICKeyListItem item)
		{
			Data.Remove(item);
		}

		/// <summary>
		/// Busca un elemento de la lista y devuelve su posición
		/// </summary>
		/// <param name="cKeyListItem">Elemento a buscar</param>
		/// <returns>Devuelve la posición del elemento</returns>
		public int FindItemPosition(ICKeyListItem cKeyListItem)
		{
			// Posición con base 1; un elemento que no está devuelve 0, porque IndexOf da -1.
			return _Data.IndexOf(cKeyListItem) + 1;
		}

		/// <summary>
		/// Obtiene un elemento de la lista o null si no esta
		/// </summary>
		/// <param name="index">Indice del elemento</param>
		/// <returns>Devuelve el elemento</returns>
		public ICKeyListItem Get(int index)
		{
			// Solo se protege por arriba; un índice 0 o negativo llega a Data[index - 1] y lanza
			// excepción.
			if (index > Data.Count)
			{
				return null;
			}

			return Data[index - 1];
		}

		/// <summary>
		/// Busca un cliq key dentro de la lista
		/// </summary>
		/// <param name="item">Cliq key a buscar</param>
		/// <returns>Devuelve el elemento encontrado o null si no esta</returns>
		public ICKeyListItem Get(ICKey item)
		{
			for (int i = 0; i < Data.Count; i++)
			{
				if (Data[i].ItemType == CKeyListItemType.CKey && Data[i].ID == item.ID)
				{
					return Data[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Obtiene la posición en la que debe insertarse un cliq-key en la lista, en función del elemento
		/// que está seleccionado en ese momento.
		/// </summary>
		/// <param name="selectedItem">Elemento seleccionado</param>
		/// <returns></returns>
		public int GetCKeyInsertPosition(ICKeyListItem selectedItem)
		{
			int index = FindItemPosition(selectedItem);

			// Si la selección es un cliq-key, el nuevo se insertará tras los cliq-keys consecutivos que le siguen
			if (selectedItem.ItemType == CKeyListItemType.CKey)
			{
				// Empieza en la posición siguiente al seleccionado y avanza mientras haya
				// cliq-keys. Por ejemplo, con 3 cliq-keys y el seleccionado en la posición 1,
				// termina en 4.
				int indexInListByType = index + 1;

				bool bContinue = true;

				while (bContinue)
				{
					var item = Get(indexInListByType);

					if (item == null)
					{
						break;
					}

					if (item.ItemType == CKeyListItemType.CKey)
					{
						indexInListByType++;
					}
					else
					{
						bContinue = false;
					}
				}

				return indexInListByType;
			}
			else
			{
				// -1 indica que la selección no es un cliq-key y no hay posición de inserción.
				return -1;
			}
		}

		/// <summary>
		/// Obtiene el elemento de la lista de cliqkeys asociado a un cliqkey, o null si no lo encuentra
		/// </summary>
		/// <param name="cKey">Cliq-key</param>
		/// <returns>Devuelve un cliq-key o null</returns>
		public ICKeyListItem GetCKeyListItem(ICKey cKey)
		{
			for (int i = 0; i < Data.Count; i++)
			{
				// A diferencia de Get(ICKey), exige también que coincida el sistema, de modo que
				// el mismo ID en otro sistema no se confunde.
				if (Data[i].ItemType == CKeyListItemType.CKey &&
					Data[i].ID == cKey.ID &&
					Data[i].System.ID == cKey.IDSystem)
				{
					return Data[i];
				}
			}
			return null;
		}
		#endregion
	}
}
