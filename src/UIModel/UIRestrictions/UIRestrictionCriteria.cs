using Interfaces.UI.Restrictions;
using Types.Entities.Systems;
using Types.Entities.Users;
using Types.General;

namespace UIModel.UIRestrictions
{
	/// <summary>
	/// Criterio que indica qué familias de restricciones evaluar y con qué tipos de instalación,
	/// sistema y usuario compararlas.
	/// </summary>
	public class UIRestrictionCriteria : IUIRestrictionCriteria
	{
		#region VARIABLES
		/// <summary>
		/// Indica si aplicar las restricciones por tipo de instalación
		/// </summary>
		private bool _ApplyInstallationTypeRestriction;

		/// <summary>
		/// Tipo de instalación del sistema
		/// </summary>
		private InstallationType _InstallationType;

		/// <summary>
		/// Indica si aplicar las restricciones personalizadas
		/// </summary>
		private bool _ApplyCustomRestrictions;

		/// <summary>
		/// Indica si aplicar las restricciones por tipo de sistema
		/// </summary>
		private bool _ApplySystemTypeRestriction;

		/// <summary>
		/// Tipo del sistema
		/// </summary>
		private SystemType _SystemType;

		/// <summary>
		/// Indica si aplicar las restricciones por derechos de usuario
		/// </summary>
		private bool _ApplyUserRightsRestrictions;

		/// <summary>
		/// Indica si aplicar las restricciones por funcionalidad
		/// </summary>
		private bool _ApplyFunctionalityRestrictions;

		/// <summary>
		/// Indica si aplicar las restricciones por tipo de usuario
		/// </summary>
		private bool _ApplyUserTypeRestriction;

		/// <summary>
		/// Tipo del usuario
		/// </summary>
		private UserType _UserType;
		#endregion

		#region CONSTRUCTORS
		/// <summary>
		/// Constructor de la clase UIRestrictionCriteria
		/// </summary>
		public UIRestrictionCriteria()
		{
			// Todas las familias empiezan desactivadas, así que un criterio nuevo no aplica
			// ninguna restricción.
			_ApplyInstallationTypeRestriction = false;
			_InstallationType = InstallationType.Unknown;

			_ApplySystemTypeRestriction = false;
			// El tipo de sistema por defecto es SmartAssistantPlus, no Unknown como los demás
			// tipos; solo se usa si se activa ApplySystemTypeRestriction.
			_SystemType = SystemType.SmartAssistantPlus;

			_ApplyCustomRestrictions = false;

			_ApplyUserRightsRestrictions = false;
			_ApplyFunctionalityRestrictions = false;

			_ApplyUserTypeRestriction = false;
			_UserType = UserType.Unknown;
		}
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Obtiene o establece si el criterio de búsqueda aplicará las restricciones por tipo de 
		/// instalación
		/// </summary>
		public bool ApplyInstallationTypeRestriction
		{
			get { return _ApplyInstallationTypeRestriction; }
			set { _ApplyInstallationTypeRestriction = value; }
		}

		/// <summary>
		/// Obtiene o establece el tipo de instalación 
		/// </summary>
		public InstallationType InstallationType
		{
			get { return _InstallationType; }
			set { _InstallationType = value; }
		}

		/// <summary>
		/// Obtiene o establece si el criterio de búsqueda aplicará las restricciones por tipo de
		/// sistema
		/// </summary>
		public bool ApplySystemTypeRestriction
		{
			get { return _ApplySystemTypeRestriction; }
			set { _ApplySystemTypeRestriction = value; }
		}

		/// <summary>
		/// Obtiene o establece el tipo de sistema
		/// </summary>
		public SystemType SystemType
		{
			get { return _SystemType; }
			set { _SystemType = value; }
		}

		/// <summary>
		/// Obtiene o establece si el criterio de búsqueda aplicará las restricciones personalizadas
		/// </summary>
		public bool ApplyCustomRestrictions
		{
			get { return _ApplyCustomRestrictions; }
			set { _ApplyCustomRestrictions = value; }
		}

		/// <summary>
		/// Obtiene o establece si el criterio de búsqueda aplicará las restricciones por derechos de
		/// usuario
		/// </summary>
		public bool ApplyUserRightRestrictions
		{
			// El nombre público (UserRight) no coincide con el del campo (UserRights); las dos
			// formas se refieren al mismo valor.
			get { return _ApplyUserRightsRestrictions; }
			set { _ApplyUserRightsRestrictions = value; }
		}

		/// <summary>
		/// Obtiene o establece si el criterio de búsqueda aplicará las restricciones por 
		/// funcionalidad
		/// </summary>
		public bool ApplyFunctionalityRestrictions
		{
			get { return _ApplyFunctionalityRestrictions; }
			set { _ApplyFunctionalityRestrictions = value; }
		}

		/// <summary>
		/// Obtiene o establece si el criterio de búsqueda aplicará las restricciones por tipo de 
		/// usuario
		/// </summary>
		public bool ApplyUserTypeRestriction
		{
			get { return _ApplyUserTypeRestriction; }
			set { _ApplyUserTypeRestriction = value; }
		}

		/// <summary>
		/// Tipo de usuario
		/// </summary>
		public UserType UserType
		{
			get { return _UserType; }
			set { _UserType = value; }
		}

		/// <summary>
		/// Tipos de sistema contra los que se filtran las opciones
		/// </summary>
		public SystemType[] SystemTypes { get; set; }

		/// <summary>
		/// Opciones de software de funcionalidad contra las que se filtran las opciones
		/// </summary>
		public byte[] FunctionalitySoftwareOptions { get; set; }
		#endregion
	}
}
