/*
 * Models one context-menu entry as a bindable object that also holds its own restrictions. The
 * constructor asks the class factory for a child collection that points back to this entry and for
 * a restrictions object, so both exist before any setter runs. The bindable properties raise
 * change notifications through Changed. The fluent Set methods write the fields directly and
 * return the same instance, so calls can be chained. Display text is rebuilt from the option and
 * category types on every read. The Restrict and IsRestricted methods pass their work to the
 * restrictions object and rethrow its duplicate-restriction errors as context-option exceptions
 * that name this entry.
 */
using Interfaces.ClassFactory;
using Interfaces.UI.ContextOptions;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Types.Views;
using UIModel.Base;
using Types.General;
using Interfaces.UI.Restrictions;
using Types.Entities.Systems;
using Interfaces.Services.Users;
using Types.Entities.Users;


namespace CustomizationServices.ContextOptionsService
{
	public class ContextOption : UIBase, IContextOption
	{
		IClassFactory _ClassFactory;
		ContextOptionsCollectionType _ContextOptionsCollectionType;
		ContextOptionLocationType _ContextOptionLocation;
		/// <summary>
		/// Visible, enabled and stays-open-on-click start true, and every other flag starts false.
		/// </summary>
		bool _IsVisible = true;
		bool _IsSelected;
		bool _IsChecked;
		bool _IsEnabled = true;
		string _GroupName;
		bool _IsCheckeable;
		bool _IsSeparator;
		bool _StaysOpenOnClick = true;
		IContextOptionCollection _SubItems;
		IContextOption _Parent;
		CategoryContextOptionsType _CategoryType;
		ContextOptionType _ContextOptionType;
		ICommand _Command;
		object _CommandParameter;
		HashSet<ContextOptionType> _AttachedCollections;
		IUIRestrictions _UIRestrictions;
		/// <summary>
		/// Every read of Text overwrites this field, so a value stored here by the Text setter or
		/// SetText lasts only until the next read.
		/// </summary>
		string _Text;
		TileSize _TileSize;


		#region Constructor

		public ContextOption( IClassFactory classFactory)
		{
			_ClassFactory = classFactory;
			// The factory gets this entry as the parent of the new collection, so the starting
			// sub-items collection is tied back to it.
			_SubItems = ClassFactory.Services.Customization.GenerateContextOptionCollection(this);
			_AttachedCollections = new HashSet<ContextOptionType>();
			// The restrictions object lives as long as the option and receives every Restrict and
			// IsRestricted call below.
			_UIRestrictions = ClassFactory.UI.GenerateUIRestrictions();
		}

		#endregion

		#region Properties

		public IClassFactory ClassFactory
		{
			get
			{
				return _ClassFactory;
			}
		}

		/// <summary>
		/// This property, ContextOptionLocation, CategoryType and TileSize raise no change
		/// notification, unlike the view properties below.
		/// </summary>
		public ContextOptionsCollectionType ContextOptionsCollectionType
		{
			get
			{
				return _ContextOptionsCollectionType;
			}
			set
			{
				_ContextOptionsCollectionType = value;
			}
		}

		public ContextOptionLocationType ContextOptionLocation
		{
			get
			{
				return _ContextOptionLocation;
			}
			set
			{
				_ContextOptionLocation = value;
			}
		}

		public CategoryContextOptionsType CategoryType
		{
			get
			{
				return _CategoryType;
			}
			set
			{
				_CategoryType = value;
			}
		}



		/* View Properties */
		public bool IsSelected
		{
			get
			{
				return _IsSelected;
			}
			set
			{
				// Only IsSelected compares the old and new value before notifying; the other
				// notifying setters raise Changed even when the value is unchanged.
				if(_IsSelected != value)
				{
					_IsSelected = value;
					Changed("IsSelected");
				}
			}
		}

		public bool IsVisible
		{
			get
			{
				return _IsVisible;
			}
			set
			{
				_IsVisible = value;
				Changed("IsVisible");
			}
		}

		public bool IsChecked
		{
			get
			{
				return _IsChecked;
			}
			set
			{
				_IsChecked = value;
				Changed("IsChecked");
			}
		}


		public bool IsEnabled
		{
			get
			{
				return _IsEnabled;
			}
			set
			{
				_IsEnabled = value;
				Changed("IsEnabled");
			}
		}

		public TileSize TileSize
		{
			get
			{
				return _TileSize;
			}
			set
			{
				_TileSize = value;
			}
		}

		public string Text
		{
			get
			{
				// Text comes from the category when one is set and from the option type otherwise.
				// With CategoryType None the option type is converted; with any other category the
				// category is converted and the option type is ignored.
				if(CategoryType== CategoryContextOptionsType.None)
				{
					_Text = Conversions.Services.Customization.ContextOptionConversions.ContextOptionToString(ContextOptionType);
				}
				else
				{
					_Text = Conversions.Services.Customization.ContextOptionConversions.CategoryContextOptionToString(CategoryType);
				}
				return _Text;
			}
			set
			{
				// Setting stores the value and raises Changed, but the next read replaces it with
				// the converted string.
				_Text = value;
				Changed("Text");
			}
		}

		public string Hint
		{
			get
			{
				// Hint always converts the option type, even for a category entry whose Text shows
				// the category.
				return Conversions.Services.Customization.ContextOptionConversions.ContextOptionToString(ContextOptionType);
			}
		}

		public string GroupName
		{
			get
			{
				return _GroupName;
			}
			set
			{
				_GroupName = value;
				Changed("GroupName");
			}
		}

		public bool IsCheckable
		{
			get
			{
				return _IsCheckeable;
			}
			set
			{
				_IsCheckeable = value;
				Changed("IsCheckable");
			}
		}

		public bool IsSeparator
		{
			get
			{
				return _IsSeparator;
			}
			set
			{
				_IsSeparator = value;
				Changed("IsSeparator");
			}
		}

		public bool StaysOpenOnClick
		{
			get
			{
				return _StaysOpenOnClick;
			}
			set
			{
				_StaysOpenOnClick = value;
				Changed("StaysOpenOnClick");
			}
		}

		public IContextOptionCollection SubItems
		{
			get
			{
				return _SubItems;
			}
			set
			{
				_SubItems = value;
				Changed("SubItems");
			}
		}

		public string ContextOptionAutomationId
		{
			get
			{
				// The id is built from the enum member name, so an option whose type is member X
				// gets the id ContextOption.X, and options that share a type share an id.
				return $"ContextOption.{ContextOptionType}";
			}
		}


		/* Model Properties */
		public IContextOption Parent
		{
			get
			{
				return _Parent;
			}
			set
			{
				_Parent = value;
				Changed("Parent");
			}
		}

		public ContextOptionType ContextOptionType
		{
			get
			{
				return _ContextOptionType;
			}
			set
			{
				_ContextOptionType = value;
				Changed("ContextOptionType");
			}
		}

		public ICommand Command
		{
			get
			{
				return _Command;
			}
			set
			{
				_Command = value;
				Changed("Command");
			}
		}

		public object CommandParameter
		{
			get
			{
				return _CommandParameter;
			}
			set
			{
				_CommandParameter = value;
				Changed("CommandParameter");
			}
		}

		/// <summary>
		/// Exposes the instance itself through the interface type.
		/// </summary>
		public IContextOption ContextOptionResource
		{
			get
			{
				return this;
			}
		}

		#endregion


		#region Methods

		/// <summary>
		/// Like every Set method except SetIsCheckable, this writes the field without raising
		/// Changed and returns this for chaining; use the property instead when listeners must see
		/// the change.
		/// </summary>
		public IContextOption SetText(string text)
		{
			_Text = text;

			return this;
		}

		public IContextOption SetContextOptionsCollectionType( ContextOptionsCollectionType contextOptionsCollectionType)
		{
			_ContextOptionsCollectionType = contextOptionsCollectionType ;

			return this;
		}

		public IContextOption SetCategoryType(CategoryContextOptionsType categoryContextOptionsType)
		{
			_CategoryType = categoryContextOptionsType;

			return this;
		}

		public IContextOption SetIsSelected(bool isSelected)
		{
			_IsSelected = isSelected;

			return this;
		}

		public IContextOption SetIsVisible(bool isVisible)
		{
			_IsVisible = isVisible;


			return this;
		}

		public IContextOption SetIsChecked(bool isChecked)
		{
			_IsChecked = isChecked;

			return this;
		}

		public IContextOption SetIsEnabled(bool isEnabled)
		{
			_IsEnabled = isEnabled;

			return this;
		}

		public IContextOption SetGroupName(string groupName)
		{
			_GroupName = groupName;

			return this;
		}

		public IContextOption SetIsCheckable(bool isCheckable)
		{
			// Unlike the other Set methods, this goes through the property, so IsCheckable
			// listeners are notified.
			IsCheckable = isCheckable;

			return this;
		}

		public IContextOption SetIsSeparator(bool isSeparator)
		{
			_IsSeparator = isSeparator;

			return this;
		}

		public IContextOption SetStaysOpenOnClick(bool staysOpenOnClick)
		{
			_StaysOpenOnClick = staysOpenOnClick;

			return this;
		}

		/// <summary>
		/// The new collection keeps whatever parent it was built with; only the collection made in
		/// the constructor is tied to this entry by the factory call.
		/// </summary>
		public IContextOption SetSubItems(IContextOptionCollection subItems)
		{
			_SubItems = subItems;
			return this;
		}

		public IContextOption SetParent(IContextOption parent)
		{
			_Parent = parent;

			return this;
		}

		public IContextOption SetContextOptionType(ContextOptionType contextOptionType)
		{
			_ContextOptionType = contextOptionType;


			return this;
		}

		public IContextOption SetCommand(ICommand command)
		{
			_Command = command;

			return this;
		}

		public IContextOption SetCommandParameter(object commandParameter)
		{
			_CommandParameter = commandParameter;

			return this;
		}

		public IContextOption SetTileSize(TileSize tileSize)
		{
			_TileSize = tileSize;

			return this;
		}

		public IContextOption RefreshLanguage()
		{
			// Assigning through the property raises Changed for Text. The empty string is
			// discarded on the next read, when the getter converts the types again, so a listener
			// that re-reads Text gets a freshly converted string.
			Text = string.Empty;

			return this;
		}

		public IContextOption RestrictForInstallationType(InstallationType installationType)
		{
			// Each Restrict method has the same shape. It passes the value to the restrictions
			// object and returns this for chaining. It turns an already-restricted error into the
			// context-option exception that carries this option, the offending value and the
			// original exception as inner exception.
			try
			{
				_UIRestrictions.RestrictForInstallationType(installationType);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByInstallationTypeException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByInstallationTypeException(this, e.InstallationType, e);
			}
		}


		public IContextOption RestrictForInstallationType(InstallationType[] installationTypes)
		{
			try
			{
				_UIRestrictions.RestrictForInstallationType(installationTypes);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByInstallationTypeException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByInstallationTypeException(this, e.InstallationType, e);
			}
		}

		public bool IsRestrictedForInstallationType(InstallationType installationType)
		{
			return _UIRestrictions.IsRestrictedForInstallationType(installationType);
		}


		public IContextOption RestrictForCustomFunction(Predicate<IContextOption> function)
		{
			try
			{
				_UIRestrictions.RestrictForCustomFunction<IContextOption>(function);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByThisCustomRestrictionException e)
			{
				// e.Function is cast with as, so the exception carries null when the stored
				// function is not a Predicate<IContextOption>.
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByThisCustomRestrictionException(this, e.Function as Predicate<IContextOption>, e);
			}
		}


		public IContextOption RestrictForCustomFunction(Predicate<IContextOption>[] functions)
		{
			try
			{
				_UIRestrictions.RestrictForCustomFunction<IContextOption>(functions);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByThisCustomRestrictionException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByThisCustomRestrictionException(this, e.Function as Predicate<IContextOption>, e);
			}
		}

		public bool IsRestrictedForCustomFunction()
		{
			try
			{
				// The restrictions object receives this option as the argument for its predicates.
				// An execution error from a predicate reaches the caller as
				// ContextOptionAlreadyRestrictedByThisCustomRestrictionException wrapping the
				// original.
				return _UIRestrictions.IsRestrictedForCustomFunction<IContextOption>(this);
			}
			catch (CustomExceptions.UIModel.Restrictions.UICustomRestrictionExecutionException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByThisCustomRestrictionException(this, e.Function as Predicate<IContextOption>, e);
			}
		}

		public IContextOption RestrictForSystemType(SystemType systemType)
		{
			try
			{
				_UIRestrictions.RestrictForSystemType(systemType);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedBySystemTypeException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedBySystemTypeException(this, e.SystemType, e);
			}
		}


		public IContextOption RestrictForSystemType(SystemType[] systemTypes)
		{
			try
			{
				_UIRestrictions.RestrictForSystemType(systemTypes);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedBySystemTypeException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedBySystemTypeException(this, e.SystemType, e);
			}
		}

		public bool IsRestrictedForSystemType(SystemType systemType)
		{
			return _UIRestrictions.IsRestrictedForSystemType(systemType);
		}


		public IContextOption RestrictForUserRight(IUserRightItem userRight)
		{
			try
			{
				_UIRestrictions.RestrictForUserRight(userRight);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByUserRightException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByUserRightException(this, e.UserRight, e);
			}
		}

		public IContextOption RestrictForUserRight(IUserRightItem[] userRights)
		{
			try
			{
				_UIRestrictions.RestrictForUserRight(userRights);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByUserRightException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByUserRightException(this, e.UserRight, e);
			}
		}

		/// <summary>
		/// No argument is passed here, unlike the system-type and user-type checks, which compare
		/// against the value they are given.
		/// </summary>
		public bool IsRestrictedForUserRight()
		{
			return _UIRestrictions.IsRestrictedForUserRight();
		}


		/// <summary>
		/// Functionality restrictions have no exception translation, so anything the restrictions
		/// object throws reaches the caller unchanged.
		/// </summary>
		public IContextOption RestrictForFunctionality(bool functionalityAllowed)
		{
			_UIRestrictions.RestrictForFunctionality(functionalityAllowed);
			return this;
		}


		public IContextOption RestrictForFunctionality(bool[] functionalitiesAllowed)
		{
			_UIRestrictions.RestrictForFunctionality(functionalitiesAllowed);
			return this;
		}

		public bool IsRestrictedForFunctionality()
		{
			return _UIRestrictions.IsRestrictedForFunctionality();
		}

		public IContextOption RestrictForUserType(UserType userType)
		{
			try
			{
				_UIRestrictions.RestrictForUserType(userType);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByUserTypeException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByUserTypeException(this, e.UserType, e);
			}
		}


		public IContextOption RestrictForUserType(UserType[] userTypes)
		{
			try
			{
				_UIRestrictions.RestrictForUserType(userTypes);
				return this;
			}
			catch (CustomExceptions.UIModel.Restrictions.UIAlreadyRestrictedByUserTypeException e)
			{
				throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionAlreadyRestrictedByUserTypeException(this, e.UserType, e);
			}
		}

		public bool IsRestrictedForUserType(UserType userType)
		{
			return _UIRestrictions.IsRestrictedForUserType(userType);
		}

		#endregion
	}
}
