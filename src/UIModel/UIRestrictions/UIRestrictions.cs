using System;
using System.Collections.Generic;
using CustomExceptions.UIModel.Restrictions;
using Interfaces.Entities.Systems;
using Interfaces.Services.Users;
using Interfaces.UI.Restrictions;
using Types.Entities.Systems;
using Types.General;
using Types.Services.Users.UserRights;

namespace UIModel.UIRestrictions
{
	/// <summary>
	/// Conjunto de restricciones de un elemento de la interfaz. Cada colección se crea en su primer
	/// uso y, mientras no exista, la consulta correspondiente devuelve false.
	/// </summary>
	public class UIRestrictions : IUIRestrictions
	{
		#region VARIABLES
		/// <summary>
		/// Conjunto de restricciones por tipo de instalación
		/// </summary>
		private HashSet<InstallationType> _RestrictedInstallationTypes;

		/// <summary>
		/// Conjunto de restricciones por tipo de usuario
		/// </summary>
		private HashSet<Types.Entities.Users.UserType> _RestrictedUserTypes;

		/// <summary>
		/// Conjunto de restricciones por tipo de sistema
		/// </summary>
		private HashSet<SystemType> _RestrictedSystemTypes;

		/// <summary>
		/// Conjunto de restricciones personalizadas
		/// </summary>
		private List<object> _CustomRestrictions;

		/// <summary>
		/// Conjunto de restricciones por derecho de usuarios
		/// </summary>
		private List<IUserRightItem> _UserRightsRestrictions;

		/// <summary>
		/// Indica si el usuario actual tiene acceso a la funcionalidad bloqueada
		/// </summary>
		private bool _FunctionalityRestricted;

		/// <summary>
		/// Tipo del parámetro de las restricciones personalizadas
		/// </summary>
		private Type _CustomType;
		#endregion

		#region RESTRICTIONS
		#region RESTRICTION BY INSTALLATION TYPE
		/// <summary>
		/// Realiza una restricción por tipo de instalación
		/// </summary>
		/// <param name="installationType">Tipo de instalación restringido</param>
		public void RestrictForInstallationType(InstallationType installationType)
		{
			if (_RestrictedInstallationTypes == null)
			{
				_RestrictedInstallationTypes = new HashSet<InstallationType>();
			}

			if (_RestrictedInstallationTypes.Contains(installationType))
			{
				// Repetir un tipo ya restringido es un error, no algo que se ignore sin más.
				throw new UIAlreadyRestrictedByInstallationTypeException(installationType);
			}

			_RestrictedInstallationTypes.Add(installationType);
		}

		/// <summary>
		/// Realiza una restricción por tipo de instalación
		/// </summary>
		/// <param name="installationTypes">Tipos de instalación restringidos</param>
		public void RestrictForInstallationType(InstallationType[] installationTypes)
		{
			// Las versiones con array añaden uno a uno; si hay un duplicado lanzan excepción a
			// mitad, y los tipos anteriores ya quedan añadidos.
			if (_RestrictedInstallationTypes == null)
			{
				_RestrictedInstallationTypes = new HashSet<InstallationType>();
			}

			for (int i = 0, l = installationTypes.Length; i < l; ++i)
			{
				RestrictForInstallationType(installationTypes[i]);
			}
		}

		/// <summary>
		/// Comprueba si una restricción es aplicable por tipo de instalación
		/// </summary>
		/// <param name="installationType">Tipo de instalación a restringir</param>
		/// <returns>Devuelve si la restricción es aplicable</returns>
		public bool IsRestrictedForInstallationType(InstallationType installationType)
		{
			if (_RestrictedInstallationTypes == null)
			{
				return false;
			}

			return _RestrictedInstallationTypes.Contains(installationType);
		}
		#endregion

		#region RESTRICTION BY CUSTOM FUNCTION
		/// <summary>
		/// Realiza una restricción a través de una función personalizado que recibe como parámetro
		/// el propio usuario y devuelve si es aplicable la restricción
		/// El tipo del parámetro de entrada es TObjectType, y el tipo del valor de retorno boolean
		/// </summary>
		/// <typeparam name="TObjectType">Tipo del parámetro de entrada</typeparam>
		/// <param name="function">bool Function(TObjectType param)</param>
		public void RestrictForCustomFunction<TObjectType>(object function)
		{
			//El objeto recibido tiene que ser un predicado
			if (!(function is Predicate<TObjectType>))
			{
				// Se comprueba el tipo exacto Predicate<TObjectType>; un Func<TObjectType,bool>
				// con la misma firma se rechaza.
				throw new UICustomFunctionTypeNotValidException(typeof(TObjectType), function);
			}

			if (_CustomRestrictions == null)
			{
				_CustomRestrictions = new List<object>();
				// El tipo del parámetro queda fijado por la primera función registrada; todas las
				// siguientes y las consultas deben usar el mismo.
				_CustomType = typeof(TObjectType);
			}

			if (typeof(TObjectType) != _CustomType)
			{
				throw new UICustomFunctionTypeNotMatchesWithPreviousException(_CustomType, typeof(TObjectType), function);
			}

			if (_CustomRestrictions.Contains(function))
			{
				throw new UIAlreadyRestrictedByThisCustomRestrictionException(function);
			}

			_CustomRestrictions.Add(function);
		}

		/// <summary>
		/// Realiza una restricción a través de una lista de funciones personalizadas que reciben como
		/// parámetro el propio usuario y devuelven si es aplicable la restricción
		/// El tipo del parámetro de entrada es TObjectType, y el tipo del valor de retorno boolean
		/// </summary>
		/// <typeparam name="TObjectType">Tipo del parámetro de entrada</typeparam>
		/// <param name="functions">bool Function[](TObjectType param)</param>
		public void RestrictForCustomFunction<TObjectType>(object[] functions)
		{
			// Si la lista se crea aquí, _CustomType queda fijado a TObjectType, igual que en la
			// versión individual.
			if (_CustomRestrictions == null)
			{
				_CustomRestrictions = new List<object>();
				_CustomType = typeof(TObjectType);
			}

			for (int i = 0, l = functions.Length; i < l; ++i)
			{
				// Un elemento que no es predicado o que está duplicado interrumpe el bucle y deja
				// registradas las funciones anteriores.
				RestrictForCustomFunction<TObjectType>(functions[i]);
			}
		}

		/// <summary>
		/// Comprueba si una restricción es aplicable a través de una función personalizada que recibe
		/// como parámetro el propio usuario y devuelve si es aplicable la restricción
		/// El tipo del parámetro de entrada es TObjectType, y el tipo del valor de retorno boolean
		/// </summary>
		/// <typeparam name="TObjectType">Tipo del parámetro de entrada</typeparam>
		/// <param name="item">Valor a probar</param>
		/// <returns>Devuelve si la restricción es aplicable</returns>
		public bool IsRestrictedForCustomFunction<TObjectType>(TObjectType item)
		{
			if (_CustomRestrictions == null)
			{
				return false;
			}

			// Las consultas con un tipo distinto del registrado lanzan excepción en lugar de
			// devolver false.
			if (typeof(TObjectType) != _CustomType)
			{
				throw new UICustomFunctionTypeNotMatchesWithPreviousException(_CustomType, typeof(TObjectType), null);
			}

			for (int i = 0, l = _CustomRestrictions.Count; i < l; ++i)
			{
				try
				{
					// Basta con que un predicado devuelva true: se evalúan en orden de registro y
					// se para en el primero que restringe.
					if ((_CustomRestrictions[i] as Predicate<TObjectType>).Invoke(item))
					{
						return true;
					}
				}
				catch (Exception ex)
				{
					// Se envuelve cualquier excepción de la función, guardando el predicado que
					// falló.
					throw new UICustomRestrictionExecutionException(_CustomRestrictions[i], ex);
				}
			}

			return false;
		}
		#endregion

		#region RESTRICTION BY SYSTEM TYPE
		/// <summary>
		/// Restringe según tipo de sistema
		/// </summary>
		/// <param name="systemType">Tipo de sistema</param>
		public void RestrictForSystemType(SystemType systemType)
		{
			if (_RestrictedSystemTypes == null)
			{
				_RestrictedSystemTypes = new HashSet<SystemType>();
			}

			if (_RestrictedSystemTypes.Contains(systemType))
			{
				throw new UIAlreadyRestrictedBySystemTypeException(systemType);
			}

			_RestrictedSystemTypes.Add(systemType);
		}

		/// <summary>
		/// Restringe según tipo de sistema
		/// </summary>
		/// <param name="systemTypes">Tipos de sistema</param>
		public void RestrictForSystemType(SystemType[] systemTypes)
		{
			if (_RestrictedSystemTypes == null)
			{
				_RestrictedSystemTypes = new HashSet<SystemType>();
			}

			for (int i = 0, l = systemTypes.Length; i < l; ++i)
			{
				RestrictForSystemType(systemTypes[i]);
			}
		}

		/// <summary>
		/// Comprueba si un tipo de sistema está restringido
		/// </summary>
		/// <param name="systemType">Tipo de sistema</param>
		/// <returns>Devuelve si el tipo de sistema está restringido</returns>
		public bool IsRestrictedForSystemType(SystemType systemType)
		{
			if (_RestrictedSystemTypes == null)
			{
				return false;
			}

			return _RestrictedSystemTypes.Contains(systemType);
		}
		#endregion

		#region RESTRICTION BY USER RIGHT
		/// <summary>
		/// Realiza una restricción a través un derecho de usuario
		/// </summary>
		/// <param name="userRight">Derecho de usuario</param>
		public void RestrictForUserRight(IUserRightItem userRight)
		{
			if (_UserRightsRestrictions == null)
			{
				_UserRightsRestrictions = new List<IUserRightItem>();
			}

			// Contains usa la igualdad de IUserRightItem, que por defecto compara referencias, de
			// modo que dos derechos equivalentes pero distintos se admiten ambos.
			if (_UserRightsRestrictions.Contains(userRight))
			{
				throw new UIAlreadyRestrictedByUserRightException(userRight);
			}

			_UserRightsRestrictions.Add(userRight);
		}

		/// <summary>
		/// Realiza una restricción a través de un conjunto de derechos de usuario
		/// </summary>
		/// <param name="userRights">Derechos de usuarios</param>
		public void RestrictForUserRight(IUserRightItem[] userRights)
		{
			if (_UserRightsRestrictions == null)
			{
				_UserRightsRestrictions = new List<IUserRightItem>();
			}

			for (int i = 0, l = userRights.Length; i < l; ++i)
			{
				RestrictForUserRight(userRights[i]);
			}
		}

		/// <summary>
		/// Comprueba si un derecho de usuario es restrictivo
		/// </summary>
		/// <returns>Devuelve si es aplicable la restricción</returns>
		public bool IsRestrictedForUserRight()
		{
			if (_UserRightsRestrictions == null)
			{
				return false;
			}

			for (int i = 0, l = _UserRightsRestrictions.Count; i < l; ++i)
			{
				IUserRightItem userRightItem = _UserRightsRestrictions[i];

				//No está permitido el acceso -> se restringe
				if (userRightItem.Mode == UserRightItemMode.AllowedIfMatchesAll && (!userRightItem.Allowed()))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region RESTRICTION BY FUNCTIONALITY
		/// <summary>
		/// Realiza una restricción por funcionalidad
		/// </summary>
		/// <param name="functionalityAllowed">Indica si la funcionalidad está permitida</param>
		public void RestrictForFunctionality(bool functionalityAllowed)
		{
			// Es acumulativo: una sola funcionalidad no permitida deja la restricción activa para
			// siempre y no hay forma de quitarla.
			_FunctionalityRestricted |= !functionalityAllowed;
		}

		/// <summary>
		/// Realiza una restricción por funcionalidad
		/// </summary>
		/// <param name="functionalitiesAllowed">Indican si las funcionalidades están permitidas</param>
		public void RestrictForFunctionality(bool[] functionalitiesAllowed)
		{
			for (int i = 0, l = functionalitiesAllowed.Length; i < l; ++i)
			{
				// Un array vacío no cambia el estado.
				_FunctionalityRestricted = _FunctionalityRestricted || !functionalitiesAllowed[i];
			}
		}

		/// <summary>
		/// Comprueba si una funcionalidad es restrictiva
		/// </summary>
		/// <returns>Devuelve si es aplicable la restricción</returns>
		public bool IsRestrictedForFunctionality()
		{
			return _FunctionalityRestricted;
		}
		#endregion

		#region RESTRICTION BY USER TYPE
		/// <summary>
		/// Realiza una restricción por tipo de usuario
		/// </summary>
		/// <param name="userType">Tipo de usuario</param>
		public void RestrictForUserType(Types.Entities.Users.UserType userType)
		{
			if (_RestrictedUserTypes == null)
			{
				_RestrictedUserTypes = new HashSet<Types.Entities.Users.UserType>();
			}

			if (_RestrictedUserTypes.Contains(userType))
			{
				throw new UIAlreadyRestrictedByUserTypeException(userType);
			}

			_RestrictedUserTypes.Add(userType);
		}

		/// <summary>
		/// Realiza una restricción por tipo de usuario
		/// </summary>
		/// <param name="userTypes">Tipos de usuarios</param>
		public void RestrictForUserType(Types.Entities.Users.UserType[] userTypes)
		{
			if (_RestrictedUserTypes == null)
			{
				_RestrictedUserTypes = new HashSet<Types.Entities.Users.UserType>();
			}

			for (int i = 0, l = userTypes.Length; i < l; ++i)
			{
				RestrictForUserType(userTypes[i]);
			}
		}

		/// <summary>
		/// Comprueba si un tipo de usuario es restrictivo
		/// </summary>
		/// <param name="userType">Tipo de usuario</param>
		/// <returns>Devuelve si es aplicable la restricción</returns>
		public bool IsRestrictedForUserType(Types.Entities.Users.UserType userType)
		{
			if (_RestrictedUserTypes == null)
			{
				return false;
			}

			return _RestrictedUserTypes.Contains(userType);
		}
		#endregion
		#endregion
	}
}
