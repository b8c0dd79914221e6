namespace Strings.SpecificStringGroups
{
	using System.ComponentModel;

	public partial class StringGroup_CustomExceptions : StringGroupBase
	{
		/// <summary>
		/// Each property in this group follows the same pattern. The DefaultValue attribute holds
		/// the shipped text, and a backing field holds the current text. The setter writes the
		/// field and then calls Changed with the property's own name. DefaultValueAttribute is only
		/// metadata from System.ComponentModel and never assigns the field itself, so the getter
		/// returns whatever was last stored there.
		/// </summary>
		[DefaultValue("The system ID Card was not found")]
		public string EntityException_SystemIDCardNotFoundException
		{
			// The getter only returns the stored field and never falls back to the DefaultValue
			// text. The field therefore has to be filled before the text is shown.
			get { return _entityException_SystemIDCardNotFoundException; }
			// There is no equality check, so assigning the same text again still raises Changed.
			// There is no null or empty check either, so null or an empty string is stored and
			// reported like any other value.
			set
			{
				// The field is written before Changed is called, so anything that reacts to the
				// notification and reads the property back gets the new text. Swapping these two
				// lines would let handlers see the old text.
				_entityException_SystemIDCardNotFoundException = value;
				// The string passed to Changed must match the property name exactly, character for
				// character. Renaming the property without also changing this literal makes the
				// notification name a member that no longer exists.
				Changed("EntityException_SystemIDCardNotFoundException");
			}
		}
		
		/// <summary>
		/// Each ID card entry has its own field and its own key, so changing one text raises
		/// Changed only for that name.
		/// </summary>
		[DefaultValue("An error occurred while updating the system ID Card")]
		public string EntityException_SystemIDCardNotUpdatedException
		{
			get { return _entityException_SystemIDCardNotUpdatedException; }
			set
			{
				_entityException_SystemIDCardNotUpdatedException = value;
				Changed("EntityException_SystemIDCardNotUpdatedException");
			}
		}
		
		/// <summary>
		/// This text and the one below differ only by Incremented versus Updated. Their keys differ
		/// in the same way, so take care not to swap the literals.
		/// </summary>
		[DefaultValue("An error occurred while incrementing the PIN code index of the system ID Card")]
		public string EntityException_SystemIDCardPINCodeNotIncrementedException
		{
			get { return _entityException_SystemIDCardPINCodeNotIncrementedException; }
			set
			{
				_entityException_SystemIDCardPINCodeNotIncrementedException = value;
				Changed("EntityException_SystemIDCardPINCodeNotIncrementedException");
			}
		}
		
		[DefaultValue("An error occurred while updating the PIN code index of the system ID Card")]
		public string EntityException_SystemIDCardPINCodeNotUpdatedException
		{
			get { return _entityException_SystemIDCardPINCodeNotUpdatedException; }
			set
			{
				_entityException_SystemIDCardPINCodeNotUpdatedException = value;
				Changed("EntityException_SystemIDCardPINCodeNotUpdatedException");
			}
		}
		
		/// <summary>
		/// One text covers both creating and updating a user. The single key reports a change for
		/// both cases.
		/// </summary>
		[DefaultValue("An error occurred while creating or updating the user")]
		public string EntityException_UserNotCreatedOrUpdatedException
		{
			get { return _entityException_UserNotCreatedOrUpdatedException; }
			set
			{
				_entityException_UserNotCreatedOrUpdatedException = value;
				Changed("EntityException_UserNotCreatedOrUpdatedException");
			}
		}
		
		[DefaultValue("An error occurred while deleting the user")]
		public string EntityException_UserNotDeletedException
		{
			get { return _entityException_UserNotDeletedException; }
			set
			{
				_entityException_UserNotDeletedException = value;
				Changed("EntityException_UserNotDeletedException");
			}
		}
		
		[DefaultValue("The user was not found")]
		public string EntityException_UserNotFoundException
		{
			get { return _entityException_UserNotFoundException; }
			set
			{
				_entityException_UserNotFoundException = value;
				Changed("EntityException_UserNotFoundException");
			}
		}
		
		[DefaultValue("An error occurred while setting the user password")]
		public string EntityException_UserPasswordNotSetException
		{
			get { return _entityException_UserPasswordNotSetException; }
			set
			{
				_entityException_UserPasswordNotSetException = value;
				Changed("EntityException_UserPasswordNotSetException");
			}
		}
		
		[DefaultValue("The user type is not valid")]
		public string EntityException_UserTypeNotValidException
		{
			get { return _entityException_UserTypeNotValidException; }
			set
			{
				_entityException_UserTypeNotValidException = value;
				Changed("EntityException_UserTypeNotValidException");
			}
		}
		
		/// <summary>
		/// This is the message for reading user rights from a file. No file access happens here,
		/// since the class only stores the text.
		/// </summary>
		[DefaultValue("An error occurred while getting the user rights from file")]
		public string EntityException_GettingUserRightsFromFileException
		{
			get { return _entityException_GettingUserRightsFromFileException; }
			set
			{
				_entityException_GettingUserRightsFromFileException = value;
				Changed("EntityException_GettingUserRightsFromFileException");
			}
		}
		
		[DefaultValue("An error occurred while issuing the key to the user")]
		public string EntityException_IssueKeyToUserException
		{
			get { return _entityException_IssueKeyToUserException; }
			set
			{
				_entityException_IssueKeyToUserException = value;
				Changed("EntityException_IssueKeyToUserException");
			}
		}
		
		[DefaultValue("An error occurred while retrieving the key from the user")]
		public string EntityException_RetrieveKeyFromUserException
		{
			get { return _entityException_RetrieveKeyFromUserException; }
			set
			{
				_entityException_RetrieveKeyFromUserException = value;
				Changed("EntityException_RetrieveKeyFromUserException");
			}
		}
		
		[DefaultValue("The user right description is not defined")]
		public string EntityException_UserRightDescriptionNotDefinedException
		{
			get { return _entityException_UserRightDescriptionNotDefinedException; }
			set
			{
				_entityException_UserRightDescriptionNotDefinedException = value;
				Changed("EntityException_UserRightDescriptionNotDefinedException");
			}
		}
		
		[DefaultValue("The user right name is not defined")]
		public string EntityException_UserRightNameNotDefinedException
		{
			get { return _entityException_UserRightNameNotDefinedException; }
			set
			{
				_entityException_UserRightNameNotDefinedException = value;
				Changed("EntityException_UserRightNameNotDefinedException");
			}
		}
		
		/// <summary>
		/// This property has no EntityException_ prefix. The key sent to Changed is therefore the
		/// bare name, and anything keyed on these names must use it as it stands.
		/// </summary>
		[DefaultValue("The user right item type was not found")]
		public string UserRightsItemTypeNotFoundException
		{
			get { return _userRightsItemTypeNotFoundException; }
			set
			{
				// The field is assigned first, matching the order used in every other setter of
				// this group.
				_userRightsItemTypeNotFoundException = value;
				// This key has no prefix. Adding one to the property later means changing this
				// literal in step.
				Changed("UserRightsItemTypeNotFoundException");
			}
		}
		
		/// <summary>
		/// Same bare-name pattern as the item type text above. The key is the property name with no
		/// group prefix.
		/// </summary>
		[DefaultValue("An error occurred while parsing the user rights")]
		public string UserRightsParsingException
		{
			get { return _userRightsParsingException; }
			set
			{
				_userRightsParsingException = value;
				Changed("UserRightsParsingException");
			}
		}
		
		[DefaultValue("An error occurred while updating the user rights")]
		public string EntityException_UserRightsNotUpdatedException
		{
			get { return _entityException_UserRightsNotUpdatedException; }
			set
			{
				_entityException_UserRightsNotUpdatedException = value;
				Changed("EntityException_UserRightsNotUpdatedException");
			}
		}
		
		[DefaultValue("The user rights were not found")]
		public string EntityException_UserRightsNotFoundException
		{
			get { return _entityException_UserRightsNotFoundException; }
			set
			{
				_entityException_UserRightsNotFoundException = value;
				Changed("EntityException_UserRightsNotFoundException");
			}
		}
		
		[DefaultValue("The user rights are not valid")]
		public string EntityException_UserRightsNotValidException
		{
			get { return _entityException_UserRightsNotValidException; }
			set
			{
				_entityException_UserRightsNotValidException = value;
				Changed("EntityException_UserRightsNotValidException");
			}
		}
		
		/// <summary>
		/// The default text here is the same as the one on UserRightsItemTypeNotFoundException. The
		/// two remain separate entries, each with its own field and its own change key, so editing
		/// one leaves the other untouched.
		/// </summary>
		[DefaultValue("The user right item type was not found")]
		public string EntityException_UserRightsItemModeNotFoundException
		{
			get { return _entityException_UserRightsItemModeNotFoundException; }
			set
			{
				_entityException_UserRightsItemModeNotFoundException = value;
				Changed("EntityException_UserRightsItemModeNotFoundException");
			}
		}
		
		[DefaultValue("An error occurred while creating the user rights")]
		public string EntityException_UserRightsNotCreatedException
		{
			get { return _entityException_UserRightsNotCreatedException; }
			set
			{
				_entityException_UserRightsNotCreatedException = value;
				Changed("EntityException_UserRightsNotCreatedException");
			}
		}
		
		/// <summary>
		/// The reseller entries share the EntityException_Reseller prefix, and each key repeats its
		/// property name in full.
		/// </summary>
		[DefaultValue("An error occurred while updating the reseller")]
		public string EntityException_ResellerNotUpdatedException
		{
			get { return _entityException_ResellerNotUpdatedException; }
			set
			{
				_entityException_ResellerNotUpdatedException = value;
				Changed("EntityException_ResellerNotUpdatedException");
			}
		}
		
		[DefaultValue("An error occurred while creating the reseller")]
		public string EntityException_ResellerNotCreatedException
		{
			get { return _entityException_ResellerNotCreatedException; }
			set
			{
				_entityException_ResellerNotCreatedException = value;
				Changed("EntityException_ResellerNotCreatedException");
			}
		}
		
		[DefaultValue("The reseller was not found")]
		public string EntityException_ResellerNotFoundException
		{
			get { return _entityException_ResellerNotFoundException; }
			set
			{
				_entityException_ResellerNotFoundException = value;
				Changed("EntityException_ResellerNotFoundException");
			}
		}
		
		/// <summary>
		/// The property name is specific to resellers, while the default text is general. The key
		/// follows the property name.
		/// </summary>
		[DefaultValue("The email address is not valid")]
		public string EntityException_ResellerEmailNotValidException
		{
			get { return _entityException_ResellerEmailNotValidException; }
			set
			{
				_entityException_ResellerEmailNotValidException = value;
				Changed("EntityException_ResellerEmailNotValidException");
			}
		}
		
		/// <summary>
		/// This is a single version entry, and its key is the full property name.
		/// </summary>
		[DefaultValue("The version was not found")]
		public string EntityException_VersionNotFoundException
		{
			get { return _entityException_VersionNotFoundException; }
			set
			{
				_entityException_VersionNotFoundException = value;
				Changed("EntityException_VersionNotFoundException");
			}
		}
		
		/// <summary>
		/// This is the general text for the file services family. The more specific texts that
		/// follow share its name as a prefix, joined by an underscore.
		/// </summary>
		[DefaultValue("An error related to file services occurred")]
		public string FileServicesBaseException
		{
			get { return _fileServicesBaseException; }
			set
			{
				_fileServicesBaseException = value;
				Changed("FileServicesBaseException");
			}
		}
		
		/// <summary>
		/// The key and the property name both keep the FileServicesBaseException_ prefix.
		/// Notifications are sent under the full name.
		/// </summary>
		[DefaultValue("An error occurred while opening the logger service connection")]
		public string FileServicesBaseException_LoggerServiceConnectionNotOpened
		{
			get { return _fileServicesBaseException_LoggerServiceConnectionNotOpened; }
			set
			{
				_fileServicesBaseException_LoggerServiceConnectionNotOpened = value;
				Changed("FileServicesBaseException_LoggerServiceConnectionNotOpened");
			}
		}
		
		[DefaultValue("The logger service parameter value is not value")]
		public string FileServicesBaseException_LoggerServiceParameterValueNotValid
		{
			get { return _fileServicesBaseException_LoggerServiceParameterValueNotValid; }
			set
			{
				_fileServicesBaseException_LoggerServiceParameterValueNotValid = value;
				Changed("FileServicesBaseException_LoggerServiceParameterValueNotValid");
			}
		}
		
		/// <summary>
		/// This is the general text for the functionality family. The property name is also its
		/// change key.
		/// </summary>
		[DefaultValue("An error related to functionality occurred")]
		public string FunctionalityBaseException
		{
			get { return _functionalityBaseException; }
			set
			{
				_functionalityBaseException = value;
				Changed("FunctionalityBaseException");
			}
		}
		
		/// <summary>
		/// The property name carries the full context, while the default text names only the parent
		/// item. The change key is the full property name.
		/// </summary>
		[DefaultValue("The parent item is not correct")]
		public string FunctionalityBaseException_ParentItemNotCorrectWhenCreatingMechanicalKeyException
		{
			get { return _functionalityBaseException_ParentItemNotCorrectWhenCreatingMechanicalKeyException; }
			set
			{
				_functionalityBaseException_ParentItemNotCorrectWhenCreatingMechanicalKeyException = value;
				Changed("FunctionalityBaseException_ParentItemNotCorrectWhenCreatingMechanicalKeyException");
			}
		}
		
		/// <summary>
		/// This is the general text for the IoC family. Every IoCException_ entry below uses this
		/// name plus an underscore as its prefix.
		/// </summary>
		[DefaultValue("An error related to IoC occurred")]
		public string IoCException
		{
			get { return _ioCException; }
			set
			{
				_ioCException = value;
				Changed("IoCException");
			}
		}
		
		/// <summary>
		/// The property and its key keep the spelling Asembly. Any code that looks these texts up
		/// by name must use that spelling exactly.
		/// </summary>
		[DefaultValue("An error occurred while loading the IoC loader assembly")]
		public string IoCException_IoCLoaderAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader cell style type was not found")]
		public string IoCException_IoCLoaderCellStyleTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderCellStyleTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderCellStyleTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderCellStyleTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader command was already loaded")]
		public string IoCException_IoCLoaderCommandAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderCommandAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderCommandAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderCommandAlreadyLoadedException");
			}
		}
		
		/// <summary>
		/// The key keeps the Asembly spelling of the property name, as in the other
		/// assembly-loading entries.
		/// </summary>
		[DefaultValue("An error occurred while loading the IoC loader command assembly")]
		public string IoCException_IoCLoaderCommandAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderCommandAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderCommandAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderCommandAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader command parameter type was not found")]
		public string IoCException_IoCLoaderCommandParameterTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderCommandParameterTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderCommandParameterTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderCommandParameterTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader command type was not found")]
		public string IoCException_IoCLoaderCommandTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderCommandTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderCommandTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderCommandTypeNotFoundException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader component assembly")]
		public string IoCException_IoCLoaderComponentAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderComponentAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderComponentAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderComponentAsemblyNotLoadedException");
			}
		}
		
		/// <summary>
		/// Unlike most entries in this family, this name has no Exception suffix. The key is the
		/// name exactly as written.
		/// </summary>
		[DefaultValue("The IoC loader component instancing mode is not valid")]
		public string IoCException_IoCLoaderComponentInstancingModeNotValid
		{
			get { return _ioCException_IoCLoaderComponentInstancingModeNotValid; }
			set
			{
				_ioCException_IoCLoaderComponentInstancingModeNotValid = value;
				Changed("IoCException_IoCLoaderComponentInstancingModeNotValid");
			}
		}
		
		/// <summary>
		/// This name also has no Exception suffix, and its change key follows the property name.
		/// </summary>
		[DefaultValue("The IoC loader component interface name is not valid")]
		public string IoCException_IoCLoaderComponentInterfaceNameNotValid
		{
			get { return _ioCException_IoCLoaderComponentInterfaceNameNotValid; }
			set
			{
				_ioCException_IoCLoaderComponentInterfaceNameNotValid = value;
				Changed("IoCException_IoCLoaderComponentInterfaceNameNotValid");
			}
		}
		
		[DefaultValue("The IoC loader component interface was not found")]
		public string IoCException_IoCLoaderComponentInterfaceNotFoundException
		{
			get { return _ioCException_IoCLoaderComponentInterfaceNotFoundException; }
			set
			{
				_ioCException_IoCLoaderComponentInterfaceNotFoundException = value;
				Changed("IoCException_IoCLoaderComponentInterfaceNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader component type was already loaded")]
		public string IoCException_IoCLoaderComponentTypeAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderComponentTypeAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderComponentTypeAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderComponentTypeAlreadyLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader component type name is not valid")]
		public string IoCException_IoCLoaderComponentTypeNameNotValidException
		{
			get { return _ioCException_IoCLoaderComponentTypeNameNotValidException; }
			set
			{
				_ioCException_IoCLoaderComponentTypeNameNotValidException = value;
				Changed("IoCException_IoCLoaderComponentTypeNameNotValidException");
			}
		}
		
		[DefaultValue("The IoC loader component type was not found")]
		public string IoCException_IoCLoaderComponentTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderComponentTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderComponentTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderComponentTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader control template type was not found")]
		public string IoCException_IoCLoaderControlTemplateTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderControlTemplateTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderControlTemplateTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderControlTemplateTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader frame was already loaded")]
		public string IoCException_IoCLoaderFrameAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderFrameAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderFrameAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderFrameAlreadyLoadedException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader frame assembly")]
		public string IoCException_IoCLoaderFrameAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderFrameAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderFrameAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderFrameAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader frame type was not found")]
		public string IoCException_IoCLoaderFrameTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderFrameTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderFrameTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderFrameTypeNotFoundException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader interface assembly")]
		public string IoCException_IoCLoaderInterfaceAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderInterfaceAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderInterfaceAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderInterfaceAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader interface type is already loaded")]
		public string IoCException_IoCLoaderInterfaceTypeAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderInterfaceTypeAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderInterfaceTypeAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderInterfaceTypeAlreadyLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader style type was not found")]
		public string IoCException_IoCLoaderStyleTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderStyleTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderStyleTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderStyleTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader template selector type was not found")]
		public string IoCException_IoCLoaderTemplateSelectorTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderTemplateSelectorTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderTemplateSelectorTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderTemplateSelectorTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader type is already loaded")]
		public string IoCException_IoCLoaderTypeAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderTypeAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderTypeAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderTypeAlreadyLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader view is already loaded")]
		public string IoCException_IoCLoaderViewAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderViewAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderViewAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderViewAlreadyLoadedException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader view assembly")]
		public string IoCException_IoCLoaderViewAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderViewAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderViewAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderViewAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader view model is already loaded")]
		public string IoCException_IoCLoaderViewModelAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderViewModelAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderViewModelAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderViewModelAlreadyLoadedException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader view model assembly")]
		public string IoCException_IoCLoaderViewModelAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderViewModelAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderViewModelAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderViewModelAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader view model type was not found")]
		public string IoCException_IoCLoaderViewModelTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderViewModelTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderViewModelTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderViewModelTypeNotFoundException");
			}
		}
		
		[DefaultValue("The IoC loader view type was not found")]
		public string IoCException_IoCLoaderViewTypeNotFoundException
		{
			get { return _ioCException_IoCLoaderViewTypeNotFoundException; }
			set
			{
				_ioCException_IoCLoaderViewTypeNotFoundException = value;
				Changed("IoCException_IoCLoaderViewTypeNotFoundException");
			}
		}
		
		/// <summary>
		/// The name puts IoCCannotResolveType after the prefix instead of IoCLoader. The key is
		/// still the full property name.
		/// </summary>
		[DefaultValue("An error occurred while resolving the IoC type")]
		public string IoCException_IoCCannotResolveTypeException
		{
			get { return _ioCException_IoCCannotResolveTypeException; }
			set
			{
				_ioCException_IoCCannotResolveTypeException = value;
				Changed("IoCException_IoCCannotResolveTypeException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader template selector assembly")]
		public string IoCException_IoCLoaderTemplateSelectorAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderTemplateSelectorAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderTemplateSelectorAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderTemplateSelectorAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader template selector is already loaded")]
		public string IoCException_IoCLoaderTemplateSelectorAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderTemplateSelectorAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderTemplateSelectorAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderTemplateSelectorAlreadyLoadedException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader control template assembly")]
		public string IoCException_IoCLoaderControlTemplateAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderControlTemplateAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderControlTemplateAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderControlTemplateAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader control template is already loaded")]
		public string IoCException_IoCLoaderControlTemplateAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderControlTemplateAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderControlTemplateAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderControlTemplateAlreadyLoadedException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader style assembly")]
		public string IoCException_IoCLoaderStyleAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderStyleAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderStyleAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderStyleAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader style is already loaded")]
		public string IoCException_IoCLoaderStyleAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderStyleAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderStyleAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderStyleAlreadyLoadedException");
			}
		}
		
		[DefaultValue("An error occurred while loading the IoC loader cell style assembly")]
		public string IoCException_IoCLoaderCellStyleAsemblyNotLoadedException
		{
			get { return _ioCException_IoCLoaderCellStyleAsemblyNotLoadedException; }
			set
			{
				_ioCException_IoCLoaderCellStyleAsemblyNotLoadedException = value;
				Changed("IoCException_IoCLoaderCellStyleAsemblyNotLoadedException");
			}
		}
		
		[DefaultValue("The IoC loader cell style is already loaded")]
		public string IoCException_IoCLoaderCellStyleAlreadyLoadedException
		{
			get { return _ioCException_IoCLoaderCellStyleAlreadyLoadedException; }
			set
			{
				_ioCException_IoCLoaderCellStyleAlreadyLoadedException = value;
				Changed("IoCException_IoCLoaderCellStyleAlreadyLoadedException");
			}
		}
		
		/// <summary>
		/// This is the general text for the Others family. Its name, not its text, is what Changed
		/// reports.
		/// </summary>
		[DefaultValue("An error related to IoC occurred")]
		public string OthersBaseException
		{
			get { return _othersBaseException; }
			set
			{
				_othersBaseException = value;
				Changed("OthersBaseException");
			}
		}
		
		/// <summary>
		/// The OthersBaseException_ entries share the family prefix. Each reports under its full
		/// property name.
		/// </summary>
		[DefaultValue("The number is not valid")]
		public string OthersBaseException_NumberNotValidException
		{
			get { return _othersBaseException_NumberNotValidException; }
			set
			{
				_othersBaseException_NumberNotValidException = value;
				Changed("OthersBaseException_NumberNotValidException");
			}
		}
		
		/// <summary>
		/// This is the text for a COM port value. Only the message is stored here, and no port
		/// checking happens in this class.
		/// </summary>
		[DefaultValue("The COM port is not valid")]
		public string OthersBaseException_COMPortNotValidException
		{
			get { return _othersBaseException_COMPortNotValidException; }
			set
			{
				_othersBaseException_COMPortNotValidException = value;
				Changed("OthersBaseException_COMPortNotValidException");
			}
		}
		
		/// <summary>
		/// Only the message for the COM port speed is held here, and its key is the property name.
		/// </summary>
		[DefaultValue("The COM port speed is not valid")]
		public string OthersBaseException_COMPortSpeedNotValidException
		{
			get { return _othersBaseException_COMPortSpeedNotValidException; }
			set
			{
				_othersBaseException_COMPortSpeedNotValidException = value;
				Changed("OthersBaseException_COMPortSpeedNotValidException");
			}
		}
		
		[DefaultValue("The time zone is not valid")]
		public string OthersBaseException_TimeZoneNotValidException
		{
			get { return _othersBaseException_TimeZoneNotValidException; }
			set
			{
				_othersBaseException_TimeZoneNotValidException = value;
				Changed("OthersBaseException_TimeZoneNotValidException");
			}
		}
		
		[DefaultValue("The phone prefix is not valid")]
		public string OthersBaseException_PhonePrefixNotValidException
		{
			get { return _othersBaseException_PhonePrefixNotValidException; }
			set
			{
				_othersBaseException_PhonePrefixNotValidException = value;
				Changed("OthersBaseException_PhonePrefixNotValidException");
			}
		}
		
		/// <summary>
		/// The key is the full property name, including IsNotTheRequiredVersion.
		/// </summary>
		[DefaultValue("The client program version is the required version")]
		public string OthersBaseException_ClientProgramVersionIsNotTheRequiredVersionException
		{
			get { return _othersBaseException_ClientProgramVersionIsNotTheRequiredVersionException; }
			set
			{
				_othersBaseException_ClientProgramVersionIsNotTheRequiredVersionException = value;
				Changed("OthersBaseException_ClientProgramVersionIsNotTheRequiredVersionException");
			}
		}
		
		/// <summary>
		/// This is the general text for the transceiver family. The entries that follow extend this
		/// name with an underscore.
		/// </summary>
		[DefaultValue("An error related to the transceivers occurred")]
		public string TransceiverException
		{
			get { return _transceiverException; }
			set
			{
				_transceiverException = value;
				Changed("TransceiverException");
			}
		}
		
		[DefaultValue("An error occurred while loading the dispatcher")]
		public string TransceiverException_DispatcherNotLoadedException
		{
			get { return _transceiverException_DispatcherNotLoadedException; }
			set
			{
				_transceiverException_DispatcherNotLoadedException = value;
				Changed("TransceiverException_DispatcherNotLoadedException");
			}
		}
		
		/// <summary>
		/// This text is kept separate from the online transceiver text below, so each can be edited
		/// and reported on its own.
		/// </summary>
		[DefaultValue("The function is not implemented in the dummy transceiver")]
		public string TransceiverException_FunctionNotImplementedInDummyTransceiverException
		{
			get { return _transceiverException_FunctionNotImplementedInDummyTransceiverException; }
			set
			{
				_transceiverException_FunctionNotImplementedInDummyTransceiverException = value;
				Changed("TransceiverException_FunctionNotImplementedInDummyTransceiverException");
			}
		}
		
		/// <summary>
		/// This entry is independent of the dummy transceiver entry above, with its own field and
		/// its own change key.
		/// </summary>
		[DefaultValue("The function is not implemented in the online transceiver")]
		public string TransceiverException_FunctionNotImplementedInOnlineTransceiverException
		{
			get { return _transceiverException_FunctionNotImplementedInOnlineTransceiverException; }
			set
			{
				_transceiverException_FunctionNotImplementedInOnlineTransceiverException = value;
				Changed("TransceiverException_FunctionNotImplementedInOnlineTransceiverException");
			}
		}
		
		/// <summary>
		/// This is the general text for the language family.
		/// </summary>
		[DefaultValue("An error related to languages occurred")]
		public string LanguageException
		{
			get { return _languageException; }
			set
			{
				_languageException = value;
				Changed("LanguageException");
			}
		}
		
		/// <summary>
		/// The property name reads CanNotBeLoad, and the key passed to Changed repeats it exactly.
		/// </summary>
		[DefaultValue("An error occurred while loading the language")]
		public string LanguageException_LanguageCanNotBeLoadException
		{
			get { return _languageException_LanguageCanNotBeLoadException; }
			set
			{
				_languageException_LanguageCanNotBeLoadException = value;
				Changed("LanguageException_LanguageCanNotBeLoadException");
			}
		}
		
		/// <summary>
		/// This is the general text for the long process family. It follows the same
		/// store-then-notify order as every other setter in the group.
		/// </summary>
		[DefaultValue("An error related to long processes occurred")]
		public string LongProcessesBaseException
		{
			get { return _longProcessesBaseException; }
			set
			{
				_longProcessesBaseException = value;
				Changed("LongProcessesBaseException");
			}
		}
	}
}
