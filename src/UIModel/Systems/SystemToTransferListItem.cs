using Interfaces.Commands;
using Interfaces.Entities.Systems;
using Interfaces.UI.Systems;
using Utilities;

namespace UIModel.Systems
{
	/// <summary>
	/// Elemento de lista de un sistema que puede marcarse para transferir, con su comando y los
	/// parámetros del comando.
	/// </summary>
	public class SystemToTransferListItem : PropertyChangedNotifierSource, ISystemToTransferListItem
	{
		#region CONSTRUCTORS
		/// <summary>
		/// Constructor de la clase SystemToTransferListItem
		/// </summary>
		/// <param name="system">Sistema</param>
		public SystemToTransferListItem(ISystem system)
		{
			// Con este constructor el sistema empieza sin marcar para transferir.
			_Item = system;
		}

		/// <summary>
		/// Constructor de la clase SystemToTransferListItem
		/// </summary>
		/// <param name="system">Sistema</param>
		/// <param name="markToTransfer">Indica si el sistema está marcado para transferir</param>
		public SystemToTransferListItem(ISystem system, bool markToTransfer)
		{
			_Item = system;
			_MarkToTransfer = markToTransfer;
		}
		#endregion

		#region VARIABLES
		private ISystem _Item;

		private bool _MarkToTransfer;

		private ICommandBase _CmdMarkToTransfer;

		private Interfaces.Commands.ICmdParamsMarkToTransfer _CmdParamsMarkToTransfer;
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Obtiene o establece el elemento de la lista
		/// </summary>
		public ISystem Item
		{
			get
			{
				return _Item;
			}
			set
			{
				// Cambiar el sistema no notifica, así que la vista enlazada no se entera del
				// cambio.
				_Item = value;
			}
		}

		/// <summary>
		/// Obtiene o establece si el registro del sistema está marcado para transferir
		/// </summary>
		public bool MarkToTransfer
		{
			get
			{
				return _MarkToTransfer;
			}
			set
			{
				// Se notifica en cada asignación, aunque el valor no cambie.
				_MarkToTransfer = value;
				Changed(nameof(MarkToTransfer));
			}
		}

		/// <summary>
		/// Obtiene o establece el comando marcar a trasferir
		/// </summary>
		public ICommandBase CmdMarkToTransfer
		{
			get
			{
				return _CmdMarkToTransfer;
			}
			set
			{
				_CmdMarkToTransfer = value;
				Changed(nameof(CmdMarkToTransfer));
			}
		}

		/// <summary>
		/// Obtiene o establece los parámetros para marcar a trasferir
		/// </summary>
		public ICmdParamsMarkToTransfer CmdParamsMarkToTransfer
		{
			get
			{
				return _CmdParamsMarkToTransfer;
			}
			set
			{
				_CmdParamsMarkToTransfer = value;
				Changed(nameof(CmdParamsMarkToTransfer));
			}
		}
		#endregion
	}
}
