using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Services.Functionality;
using MessagesManager.Messages.CKeyList;
using System.ComponentModel;
using Types.CKeyList;
using Types.Entities.CLIQ;
using Types.Entities.Systems;

namespace Interfaces.UI.CKeyList
{
	/// <summary>
	/// Vista de lista de un cliq-key: reenvía las propiedades del cliq-key y añade el marcado para
	/// programación, que se anuncia por mensaje al cambiar.
	/// </summary>
	public class CKeyListItem : Utilities.PropertyChangedNotifierSource, ICKeyListItem
	{
		#region CONSTRUCTORS
		/// <summary>
		/// Constructor de la clase CKeyListItem
		/// </summary>
		/// <param name="classFactory">Instancia de la factoria de clases</param>
		/// <param name="cKey">Cliq-key</param>
		public CKeyListItem(IClassFactory classFactory, ICKey cKey)
		{
			ClassFactory = classFactory;
			// La suscripción a OnChanged no se quita nunca, así que el cliq-key mantiene vivo este
			// elemento mientras él viva.
			_cKey = cKey;

			//Escuchar eventos sobre el cliq-key
			_cKey.OnChanged += OnSourceChanged;
		}
		#endregion

		#region VARIABLES
		/// <summary>
		/// Instancia del servicio funcional
		/// </summary>
		private IInstallationRightsService _functionalityService;

		/// <summary>
		/// Cliq-key representado por este elemento
		/// </summary>
		private readonly ICKey _cKey;

		/// <summary>
		/// Indica si el cliq-key representado por este elemento puede programarse
		/// </summary>
		private bool _canMarkToProgram;

		/// <summary>
		/// Indica si el elemento está marcado para programación
		/// </summary>
		private bool _selectedToProgram;

		/// <summary>
		/// Instancia del manager de mensajes
		/// </summary>
		private Interfaces.Managers.IMessageManager _messageManager;
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Obtiene la instancia de la factoria de clases
		/// </summary>
		private IClassFactory ClassFactory { get; }

		/// <summary>
		/// Obtiene la instancia del servicio funcional
		/// </summary>
		private IInstallationRightsService FunctionalityService
		{
			get
			{
				if (_functionalityService == null)
				{
					// Se resuelve en el primer uso y no en el constructor; solo AllowToProgram lo
					// necesita, y solo para cliq-keys ya programados de los tipos admitidos.
					_functionalityService = ClassFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
				}
				return _functionalityService;
			}
		}

		/// <summary>
		/// Obtiene la instancia del manager de mensajes
		/// </summary>
		private Interfaces.Managers.IMessageManager MessageManager
		{
			get
			{
				if (_messageManager == null)
				{
					_messageManager = ClassFactory.Managers.MessageManager();
				}
				return _messageManager;
			}
		}

		#region BASE LIST ITEM INTERFACE
		/// <summary>
		/// Tipo del elemento
		/// </summary>
		public CKeyListItemType ItemType => CKeyListItemType.CKey;

		/// <summary>
		/// ID del último sistema que modificó este elemento
		/// </summary>
		public int IDSystem => _cKey.IDSystem;

		/// <summary>
		/// Objeto representado por el elemento
		/// </summary>
		public ICKey Item => _cKey;
		#endregion

		#region INCLUDED PROPERTIES
		/// <summary>
		/// ID del cliq-key
		/// </summary>
		public int ID => _cKey.ID;

		/// <summary>
		/// Nombre del cliq-key
		/// </summary>
		public string Name => _cKey.Name;

		/// <summary>
		/// Marcado del cliq-key
		/// </summary>
		public string Marking => _cKey.Marking;

		/// <summary>
		/// Marcado alternativo del cliq-key
		/// </summary>
		public string AlternativeMarking => _cKey.AlternativeMarking;

		/// <summary>
		/// Nº de catálogo del cliq-key
		/// </summary>
		public string CatalogNr => _cKey.CatalogNr;

		/// <summary>
		/// Notas del cliq-key
		/// </summary>
		public string Notes => _cKey.Notes;

		/// <summary>
		/// Sistema del cliq-key
		/// </summary>
		public ISystem System => _cKey.System;

		/// <summary>
		/// Tipo de cliqkey
		/// </summary>
		public CKeyType CKeyType => _cKey.CKeyType;

		/// <summary>
		/// Indica que se ha producido un borrado lógico
		/// </summary>
		public bool Deleted => _cKey.Deleted;

		/// <summary>
		/// Bloqueos realizados sobre el cliq-key
		/// </summary>
		public IEntityLockings Lockings => _cKey.Lockings;

		/// <summary>
		/// Información de programación clicq
		/// </summary>
		public ICLIQProgrammingInformation CLIQProgrammingInformation => _cKey.CLIQProgrammingInformation;

		/// <summary>
		/// Indica si el cliq-key puede ser incluido para un proceso de programación
		/// </summary>
		public bool AllowToProgram
		{
			get
			{
				// Solo las llaves de programación CLIQGo, las herramientas de programación y las
				// llaves maestras CLIQGo pueden entrar en una programación; cualquier otro tipo
				// devuelve false.
				if (_cKey.CKeyType == CKeyType.ProgrammingKeyCLIQGo ||
					_cKey.CKeyType == CKeyType.ProgrammingTool ||
					_cKey.CKeyType == CKeyType.MasterKeyCLIQGo)
				{
					// Un cliq-key no programado siempre se admite; uno ya programado solo si el
					// sistema permite reemplazar elementos.
					return !_cKey.CLIQProgrammingInformation.Programmed || FunctionalityService.System.CanReplaceElements;
				}

				return false;
			}
		}
		#endregion

		#region ADDED PROPERTIES
		/// <summary>
		/// Indica si el cliq-key puede marcarse para programación
		/// </summary>
		public bool CanMarkToProgram
		{
			get { return _canMarkToProgram; }
			set
			{
				_canMarkToProgram = value;
				Changed(nameof(CanMarkToProgram));
				// Se notifican también AllowToProgram e Item para que las vistas que dependen de
				// ellos se reevalúen, aunque sus valores no salgan de este campo.
				Changed(nameof(AllowToProgram));
				Changed(nameof(Item));
			}
		}

		/// <summary>
		/// Indica si el cliq-key está marcado (seleccionado) para programar
		/// </summary>
		public bool SelectedToProgram
		{
			get { return _selectedToProgram; }
			set
			{
				// Solo un cambio real envía CKeySelectedToProgramMessage; asignar el mismo valor
				// no produce ni mensaje ni notificación.
				if (value != _selectedToProgram)
				{
					_selectedToProgram = value;
					// El mensaje sale antes de la notificación de propiedad, con el campo ya
					// actualizado, así que los receptores leen el nuevo valor.
					MessageManager.Send(new CKeySelectedToProgramMessage(this));
					Changed(nameof(SelectedToProgram));
				}
			}
		}
		#endregion
		#endregion

		#region METHODS
		/// <summary>
		/// Este método se lanza cuando se produce un cambio en el elemento que fundamente este elemento
		/// </summary>
		/// <param name="sender">Objeto que provoca el evento</param>
		/// <param name="e">Datos del evento</param>
		private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
		{
			// El nombre de la propiedad del cliq-key se reenvía tal cual, lo que exige que este
			// elemento exponga propiedades con los mismos nombres.
			Changed(e.PropertyName);
			Changed(nameof(Item));
			Changed(nameof(OnSourceChanged));
		}
		#endregion
	}
}
