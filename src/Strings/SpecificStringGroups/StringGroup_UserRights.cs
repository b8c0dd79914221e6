/*
 * Holds the display texts for a tree of user rights as string properties, one private backing
 * field per property. Most rights come as a pair: a short label such as Keys_CreateKey and a
 * longer text with the same name plus _Description. Group headers such as Systems, Cylinders, Keys
 * or KeyHolders are unprefixed, and their entries take the header name as a prefix. Every setter
 * stores the value and then passes its own property name, as a literal string, to the inherited
 * Changed method. The English texts exist only as DefaultValue attributes, which assign nothing by
 * themselves, and no field has an initializer. The constructor hands this concrete type to the
 * inherited GetDefaultValues.
 */
using System.ComponentModel;
using System.Xml.Serialization;


namespace Strings.SpecificStringGroups
{
	/// <summary>
	/// Derives from StringGroupBase, which is where GetDefaultValues and Changed come from, since
	/// neither is declared in this class and both are called unqualified. The class adds only the
	/// constructor and string properties, with no other logic of its own.
	/// </summary>
	public class StringGroup_UserRights : StringGroupBase
	{
		/// <summary>
		/// Public and parameterless, so serializers or designers that need a no-argument
		/// constructor can create the object. Whatever GetDefaultValues does therefore happens
		/// before any values they load are assigned.
		/// </summary>
		public StringGroup_UserRights()
		{
			// Passes typeof(StringGroup_UserRights) rather than GetType(), so a subclass built
			// through this constructor still hands over this class, not its own type. Anything
			// assigned after construction, such as values read from a file, overwrites what this
			// call leaves in the fields.
			GetDefaultValues(typeof(StringGroup_UserRights));
		}
		#region UserRights

		#region Systems
		/// <summary>
		/// The field has no initializer, so it holds null until something assigns the property. The
		/// DefaultValue attribute below is metadata only and never writes into this field.
		/// </summary>
		private string _systems;
		/// <summary>
		/// If the object is written with XmlSerializer, a Systems value equal to this string is
		/// left out of the output. When that output is read back, the missing element leaves the
		/// property at whatever the constructor produced.
		/// </summary>
		[System.ComponentModel.DefaultValue("Systems")]
		public string Systems
		{
			// Returns the field directly, with no fallback to the DefaultValue text, so a reader
			// sees exactly the last assigned value, null included.
			get { return _systems; }
			// There is no equality check and no null check. Assigning the current text again, or
			// assigning null, still stores it and still calls Changed, so two identical
			// assignments mean two Changed calls.
			set
			{
				_systems = value;
				// This literal must match the property name exactly. If Systems is renamed and
				// this string is not updated, Changed is told about a name that no longer exists
				// on the class.
				Changed("Systems");
			}
		}

		/// <summary>
		/// Companion text for the Systems header. The _Description suffix is the only link between
		/// a label and its explanation, because the two are separate properties with separate
		/// fields and separate Changed names.
		/// </summary>
		private string _systems_Description;
		[System.ComponentModel.DefaultValue("User rights for systems")]
		public string Systems_Description
		{
			get { return _systems_Description; }
			set
			{
				_systems_Description = value;
				Changed("Systems_Description");
			}
		}

		/// <summary>
		/// Header for the user-handling rights. Its only two entries, Users_EditUser and
		/// Users_ViewUserCard, are declared much further down after the Systems entries, so the
		/// order in this class does not follow the group layout.
		/// </summary>
		private string _users;
		[System.ComponentModel.DefaultValue("Users")]
		public string Users
		{
			get { return _users; }
			// The single-line setters keep the same order as the multi-line ones: the field is
			// updated before Changed runs, so anything Changed triggers that reads the property
			// already sees the new text.
			set { _users = value; Changed("Users"); }
		}

		private string _users_Description;
		[System.ComponentModel.DefaultValue("User rights related to user handling")]
		public string Users_Description
		{
			get { return _users_Description; }
			set { _users_Description = value; Changed("Users_Description"); }
		}

		/// <summary>
		/// Root and Root_Description hold the title of the whole list. No other property uses Root
		/// as a prefix, so by name it has no entries of its own.
		/// </summary>
		private string _root;
		[System.ComponentModel.DefaultValue("User Rights")]
		public string Root
		{
			get { return _root; }
			set { _root = value; Changed("Root"); }
		}

		private string _root_Description;
		[System.ComponentModel.DefaultValue("List of user rights")]
		public string Root_Description
		{
			get { return _root_Description; }
			set { _root_Description = value; Changed("Root_Description"); }
		}

		/// <summary>
		/// Header for the cylinder rights. By prefix its entries are CreateCylinder,
		/// DeleteCylinder, EditCylinder, the broken-state entry and ViewCylinderList, plus
		/// ProgramCylinder and ReplaceCylinder declared later.
		/// </summary>
		private string _cylinders;
		[System.ComponentModel.DefaultValue("Cylinders")]
		public string Cylinders
		{
			get { return _cylinders; }
			set { _cylinders = value; Changed("Cylinders"); }
		}

		private string _cylinders_Description;
		[System.ComponentModel.DefaultValue("User rights for cylinders")]
		public string Cylinders_Description
		{
			get { return _cylinders_Description; }
			set { _cylinders_Description = value; Changed("Cylinders_Description"); }
		}

		/// <summary>
		/// Label for a single cylinder action. The Cylinders_ prefix, not its position in the
		/// class, is what groups it under the Cylinders header.
		/// </summary>
		private string _cylinders_CreateCylinder;
		[System.ComponentModel.DefaultValue("Create Cylinder")]
		public string Cylinders_CreateCylinder
		{
			get { return _cylinders_CreateCylinder; }
			set { _cylinders_CreateCylinder = value; Changed("Cylinders_CreateCylinder"); }
		}

		/// <summary>
		/// The longer text for the same action. It can be translated or changed independently of
		/// the label, because each has its own field.
		/// </summary>
		private string _cylinders_CreateCylinder_Description;
		[System.ComponentModel.DefaultValue("Allows creation of new cylinders")]
		public string Cylinders_CreateCylinder_Description
		{
			get { return _cylinders_CreateCylinder_Description; }
			set { _cylinders_CreateCylinder_Description = value; Changed("Cylinders_CreateCylinder_Description"); }
		}

		private string _cylinders_DeleteCylinder;
		[System.ComponentModel.DefaultValue("Delete Cylinder")]
		public string Cylinders_DeleteCylinder
		{
			get { return _cylinders_DeleteCylinder; }
			set { _cylinders_DeleteCylinder = value; Changed("Cylinders_DeleteCylinder"); }
		}

		private string _cylinders_DeleteCylinder_Description;
		[System.ComponentModel.DefaultValue("Allows deleting of cylinders")]
		public string Cylinders_DeleteCylinder_Description
		{
			get { return _cylinders_DeleteCylinder_Description; }
			set { _cylinders_DeleteCylinder_Description = value; Changed("Cylinders_DeleteCylinder_Description"); }
		}

		private string _cylinders_EditCylinder;
		[System.ComponentModel.DefaultValue("Edit Cylinder")]
		public string Cylinders_EditCylinder
		{
			get { return _cylinders_EditCylinder; }
			set { _cylinders_EditCylinder = value; Changed("Cylinders_EditCylinder"); }
		}

		private string _cylinders_EditCylinder_Description;
		[System.ComponentModel.DefaultValue("Allows editing the cylinder information")]
		public string Cylinders_EditCylinder_Description
		{
			get { return _cylinders_EditCylinder_Description; }
			set { _cylinders_EditCylinder_Description = value; Changed("Cylinders_EditCylinder_Description"); }
		}

		/// <summary>
		/// Here the description is declared before its label, the reverse of the pairs around it.
		/// The pair is still formed by the name alone, so declaration order has no effect on which
		/// texts belong together.
		/// </summary>
		private string _cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken_Description;
		[System.ComponentModel.DefaultValue("Allows setting or unsetting a cylinder as broken")]
		public string Cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken_Description
		{
			get { return _cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken_Description; }
			set { _cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken_Description = value; Changed("Cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken_Description"); }
		}

		/// <summary>
		/// This name has three segments: Cylinders, OtherFunctions and the action. By its first
		/// segment it is an entry of the Cylinders header, not of the top-level OtherFunctions
		/// group, whose entries start with OtherFunctions.
		/// </summary>
		private string _cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken;
		[System.ComponentModel.DefaultValue("Set and unset cylinder as broken")]
		public string Cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken
		{
			get { return _cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken; }
			set { _cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken = value; Changed("Cylinders_OtherFunctions_SetAndUnsetCylinderAsBroken"); }
		}

		/// <summary>
		/// The view-list entry of the Cylinders group. Keys, KeyHolders and Systems each have a
		/// matching ViewXList entry under their own prefix.
		/// </summary>
		private string _cylinders_ViewCylinderList;
		[System.ComponentModel.DefaultValue("View Cylinder List")]
		public string Cylinders_ViewCylinderList
		{
			get { return _cylinders_ViewCylinderList; }
			set { _cylinders_ViewCylinderList = value; Changed("Cylinders_ViewCylinderList"); }
		}

		private string _cylinders_ViewCylinderList_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the cylinder list")]
		public string Cylinders_ViewCylinderList_Description
		{
			get { return _cylinders_ViewCylinderList_Description; }
			set { _cylinders_ViewCylinderList_Description = value; Changed("Cylinders_ViewCylinderList_Description"); }
		}

		/// <summary>
		/// Header for the key holder rights. Its later entries Import, EnableDisableKeyHolder,
		/// SetAllowedSystem and SystemWizard also use the KeyHolders_ prefix, although they are
		/// declared far below.
		/// </summary>
		private string _keyHolders;
		[System.ComponentModel.DefaultValue("Key holders")]
		public string KeyHolders
		{
			get { return _keyHolders; }
			set { _keyHolders = value; Changed("KeyHolders"); }
		}

		private string _keyHolders_Description;
		[System.ComponentModel.DefaultValue("User rights for key holders")]
		public string KeyHolders_Description
		{
			get { return _keyHolders_Description; }
			set { _keyHolders_Description = value; Changed("KeyHolders_Description"); }
		}

		/// <summary>
		/// The first of the four create, delete, edit and view-list entries of KeyHolders. The same
		/// four actions repeat under Cylinders, Keys and Systems, each with its own texts.
		/// </summary>
		private string _keyHolders_CreateKeyHolder;
		[System.ComponentModel.DefaultValue("Create key holder")]
		public string KeyHolders_CreateKeyHolder
		{
			get { return _keyHolders_CreateKeyHolder; }
			set { _keyHolders_CreateKeyHolder = value; Changed("KeyHolders_CreateKeyHolder"); }
		}

		private string _keyHolders_CreateKeyHolder_Description;
		[System.ComponentModel.DefaultValue("Allows creating a cylinder")]
		public string KeyHolders_CreateKeyHolder_Description
		{
			get { return _keyHolders_CreateKeyHolder_Description; }
			set { _keyHolders_CreateKeyHolder_Description = value; Changed("KeyHolders_CreateKeyHolder_Description"); }
		}

		private string _keyHolders_DeleteKeyHolder;
		[System.ComponentModel.DefaultValue("Delete key holder")]
		public string KeyHolders_DeleteKeyHolder
		{
			get { return _keyHolders_DeleteKeyHolder; }
			set { _keyHolders_DeleteKeyHolder = value; Changed("KeyHolders_DeleteKeyHolder"); }
		}

		private string _keyHolders_DeleteKeyHolder_Description;
		[System.ComponentModel.DefaultValue("Allows deleting a key holder")]
		public string KeyHolders_DeleteKeyHolder_Description
		{
			get { return _keyHolders_DeleteKeyHolder_Description; }
			set { _keyHolders_DeleteKeyHolder_Description = value; Changed("KeyHolders_DeleteKeyHolder_Description"); }
		}

		private string _keyHolders_EditKeyHolder;
		[System.ComponentModel.DefaultValue("Edit key holder")]
		public string KeyHolders_EditKeyHolder
		{
			get { return _keyHolders_EditKeyHolder; }
			set { _keyHolders_EditKeyHolder = value; Changed("KeyHolders_EditKeyHolder"); }
		}

		private string _keyHolders_EditKeyHolder_Description;
		[System.ComponentModel.DefaultValue("Allows editing a key holder")]
		public string KeyHolders_EditKeyHolder_Description
		{
			get { return _keyHolders_EditKeyHolder_Description; }
			set { _keyHolders_EditKeyHolder_Description = value; Changed("KeyHolders_EditKeyHolder_Description"); }
		}

		/// <summary>
		/// The view-list entry for key holders. As with every property here, setting it calls
		/// Changed only with its own name and touches no other property.
		/// </summary>
		private string _keyHolders_ViewKeyHolderList;
		[System.ComponentModel.DefaultValue("View key holder list")]
		public string KeyHolders_ViewKeyHolderList
		{
			get { return _keyHolders_ViewKeyHolderList; }
			set { _keyHolders_ViewKeyHolderList = value; Changed("KeyHolders_ViewKeyHolderList"); }
		}

		private string _keyHolders_ViewKeyHolderList_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the key holder list")]
		public string KeyHolders_ViewKeyHolderList_Description
		{
			get { return _keyHolders_ViewKeyHolderList_Description; }
			set { _keyHolders_ViewKeyHolderList_Description = value; Changed("KeyHolders_ViewKeyHolderList_Description"); }
		}

		/// <summary>
		/// Header for the key rights. Its later entries Keys_ProgramKey and Keys_ReplaceKey use the
		/// same prefix but are declared after the CKeys group.
		/// </summary>
		private string _keys;
		[System.ComponentModel.DefaultValue("Keys")]
		public string Keys
		{
			get { return _keys; }
			set { _keys = value; Changed("Keys"); }
		}

		private string _keys_Description;
		[System.ComponentModel.DefaultValue("User rights for keys")]
		public string Keys_Description
		{
			get { return _keys_Description; }
			set { _keys_Description = value; Changed("Keys_Description"); }
		}

		/// <summary>
		/// Keys entries embed the word Key in the action name, as in CreateKey. The CKeys group
		/// below uses shorter action names, so one group's naming cannot be reused for the other by
		/// swapping the prefix.
		/// </summary>
		private string _keys_CreateKey;
		[System.ComponentModel.DefaultValue("Create Key")]
		public string Keys_CreateKey
		{
			get { return _keys_CreateKey; }
			set { _keys_CreateKey = value; Changed("Keys_CreateKey"); }
		}

		private string _keys_CreateKey_Description;
		[System.ComponentModel.DefaultValue("Allows creating a key")]
		public string Keys_CreateKey_Description
		{
			get { return _keys_CreateKey_Description; }
			set { _keys_CreateKey_Description = value; Changed("Keys_CreateKey_Description"); }
		}

		private string _keys_DeleteKey;
		[System.ComponentModel.DefaultValue("Delete Key")]
		public string Keys_DeleteKey
		{
			get { return _keys_DeleteKey; }
			set { _keys_DeleteKey = value; Changed("Keys_DeleteKey"); }
		}

		private string _keys_DeleteKey_Description;
		[System.ComponentModel.DefaultValue("Allows deleting a key")]
		public string Keys_DeleteKey_Description
		{
			get { return _keys_DeleteKey_Description; }
			set { _keys_DeleteKey_Description = value; Changed("Keys_DeleteKey_Description"); }
		}

		private string _keys_EditKey;
		[System.ComponentModel.DefaultValue("Edit Key")]
		public string Keys_EditKey
		{
			get { return _keys_EditKey; }
			set { _keys_EditKey = value; Changed("Keys_EditKey"); }
		}

		private string _keys_EditKey_Description;
		[System.ComponentModel.DefaultValue("Allows editing a key")]
		public string Keys_EditKey_Description
		{
			get { return _keys_EditKey_Description; }
			set { _keys_EditKey_Description = value; Changed("Keys_EditKey_Description"); }
		}

		/// <summary>
		/// The broken and lost states, in this pair and the next, are separate rights with separate
		/// label and description texts. Setting one pair notifies only its own names.
		/// </summary>
		private string _keys_OtherFunctions_SetAndUnsetKeyAsBorken;
		[System.ComponentModel.DefaultValue("Set and unset key as broken")]
		public string Keys_OtherFunctions_SetAndUnsetKeyAsBorken
		{
			get { return _keys_OtherFunctions_SetAndUnsetKeyAsBorken; }
			set { _keys_OtherFunctions_SetAndUnsetKeyAsBorken = value; Changed("Keys_OtherFunctions_SetAndUnsetKeyAsBorken"); }
		}

		private string _keys_OtherFunctions_SetAndUnsetKeyAsBorken_Description;
		[System.ComponentModel.DefaultValue("Allows setting or unsetting a key as broken")]
		public string Keys_OtherFunctions_SetAndUnsetKeyAsBorken_Description
		{
			get { return _keys_OtherFunctions_SetAndUnsetKeyAsBorken_Description; }
			set { _keys_OtherFunctions_SetAndUnsetKeyAsBorken_Description = value; Changed("Keys_OtherFunctions_SetAndUnsetKeyAsBorken_Description"); }
		}

		/// <summary>
		/// A second three-segment name under Keys_OtherFunctions. By its first segment it belongs
		/// to the Keys group.
		/// </summary>
		private string _keys_OtherFunctions_SetAndUnsetKeyAsLost;
		[System.ComponentModel.DefaultValue("Set and unset key as lost")]
		public string Keys_OtherFunctions_SetAndUnsetKeyAsLost
		{
			get { return _keys_OtherFunctions_SetAndUnsetKeyAsLost; }
			set { _keys_OtherFunctions_SetAndUnsetKeyAsLost = value; Changed("Keys_OtherFunctions_SetAndUnsetKeyAsLost"); }
		}

		private string _keys_OtherFunctions_SetAndUnsetKeyAsLost_Description;
		[System.ComponentModel.DefaultValue("Allows setting or unsetting a key as lost")]
		public string Keys_OtherFunctions_SetAndUnsetKeyAsLost_Description
		{
			get { return _keys_OtherFunctions_SetAndUnsetKeyAsLost_Description; }
			set { _keys_OtherFunctions_SetAndUnsetKeyAsLost_Description = value; Changed("Keys_OtherFunctions_SetAndUnsetKeyAsLost_Description"); }
		}

		/// <summary>
		/// The view-list entry of the Keys group, with the same get-and-notify behaviour as the
		/// other entries.
		/// </summary>
		private string _keys_ViewKeyList;
		[System.ComponentModel.DefaultValue("View Key List")]
		public string Keys_ViewKeyList
		{
			get { return _keys_ViewKeyList; }
			set { _keys_ViewKeyList = value; Changed("Keys_ViewKeyList"); }
		}

		private string _keys_ViewKeyList_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the key list")]
		public string Keys_ViewKeyList_Description
		{
			get { return _keys_ViewKeyList_Description; }
			set { _keys_ViewKeyList_Description = value; Changed("Keys_ViewKeyList_Description"); }
		}

		/// <summary>
		/// Top-level group whose entries all start with OtherFunctions_. They are ChangePin,
		/// PrintResellerInformation, PrintCustomerInformation, WipeCenter and ShowPinPuk, and they
		/// are declared in scattered places further down.
		/// </summary>
		private string _otherFunctions;
		[System.ComponentModel.DefaultValue("Other Functions")]
		public string OtherFunctions
		{
			get { return _otherFunctions; }
			set { _otherFunctions = value; Changed("OtherFunctions"); }
		}
		/// <summary>
		/// Described as other general functions. It has no link to the three-segment OtherFunctions
		/// names under Cylinders and Keys beyond the shared word.
		/// </summary>
		private string _otherFunctions_Description;
		[System.ComponentModel.DefaultValue("Other general functions")]
		public string OtherFunctions_Description
		{
			get { return _otherFunctions_Description; }
			set { _otherFunctions_Description = value; Changed("OtherFunctions_Description"); }
		}
		/// <summary>
		/// No other property uses None as a prefix. Only None_Description goes with it, so by name
		/// it is a standalone item rather than a group header.
		/// </summary>
		private string _none;
		[System.ComponentModel.DefaultValue("None")]
		public string None
		{
			get { return _none; }
			set { _none = value; Changed("None"); }
		}
		/// <summary>
		/// The description text is the only clue to what None represents, because nothing in this
		/// class refers to it.
		/// </summary>
		private string _none_Description;
		[System.ComponentModel.DefaultValue("Show user rights information")]
		public string None_Description
		{
			get { return _none_Description; }
			set { _none_Description = value; Changed("None_Description"); }
		}

		/// <summary>
		/// Header for the general configuration rights. By prefix its entries are ChangeLanguage
		/// and two sub-headers, CompanyData and SetupOptions, each with its own _Description and
		/// two three-segment entries.
		/// </summary>
		private string _setup;
		[System.ComponentModel.DefaultValue("Setup")]
		public string Setup
		{
			get { return _setup; }
			set { _setup = value; Changed("Setup"); }
		}
		private string _setup_Description;
		[System.ComponentModel.DefaultValue("User rights for the general configuration")]
		public string Setup_Description
		{
			get { return _setup_Description; }
			set { _setup_Description = value; Changed("Setup_Description"); }
		}
		/// <summary>
		/// A plain two-segment entry directly under Setup, with no sub-header between them.
		/// </summary>
		private string _setup_ChangeLanguage;
		[System.ComponentModel.DefaultValue("Change language")]
		public string Setup_ChangeLanguage
		{
			get { return _setup_ChangeLanguage; }
			set { _setup_ChangeLanguage = value; Changed("Setup_ChangeLanguage"); }
		}
		private string _setup_ChangeLanguage_Description;
		[System.ComponentModel.DefaultValue("Allows changing the current application language")]
		public string Setup_ChangeLanguage_Description
		{
			get { return _setup_ChangeLanguage_Description; }
			set { _setup_ChangeLanguage_Description = value; Changed("Setup_ChangeLanguage_Description"); }
		}
		/// <summary>
		/// Acts as a sub-header. Its own label and description sit beside
		/// Setup_CompanyData_EditCompanyData and Setup_CompanyData_ViewCompanyDataCard, which carry
		/// one more name segment.
		/// </summary>
		private string _setup_CompanyData;
		[System.ComponentModel.DefaultValue("Company data")]
		public string Setup_CompanyData
		{
			get { return _setup_CompanyData; }
			set { _setup_CompanyData = value; Changed("Setup_CompanyData"); }
		}
		private string _setup_CompanyData_Description;
		[System.ComponentModel.DefaultValue("User rights for the company data")]
		public string Setup_CompanyData_Description
		{
			get { return _setup_CompanyData_Description; }
			set { _setup_CompanyData_Description = value; Changed("Setup_CompanyData_Description"); }
		}
		/// <summary>
		/// A three-segment entry under Setup_CompanyData. Its Changed literal repeats all three
		/// segments, so a rename of either parent segment has to update every such string.
		/// </summary>
		private string _setup_CompanyData_EditCompanyData;
		[System.ComponentModel.DefaultValue("Edit company data")]
		public string Setup_CompanyData_EditCompanyData
		{
			get { return _setup_CompanyData_EditCompanyData; }
			set { _setup_CompanyData_EditCompanyData = value; Changed("Setup_CompanyData_EditCompanyData"); }
		}
		private string _setup_CompanyData_EditCompanyData_Description;
		[System.ComponentModel.DefaultValue("Allows editing the company data")]
		public string Setup_CompanyData_EditCompanyData_Description
		{
			get { return _setup_CompanyData_EditCompanyData_Description; }
			set { _setup_CompanyData_EditCompanyData_Description = value; Changed("Setup_CompanyData_EditCompanyData_Description"); }
		}
		/// <summary>
		/// The view-card entry under the company data sub-header, paired with its description just
		/// below.
		/// </summary>
		private string _setup_CompanyData_ViewCompanyDataCard;
		[System.ComponentModel.DefaultValue("View company data card")]
		public string Setup_CompanyData_ViewCompanyDataCard
		{
			get { return _setup_CompanyData_ViewCompanyDataCard; }
			set { _setup_CompanyData_ViewCompanyDataCard = value; Changed("Setup_CompanyData_ViewCompanyDataCard"); }
		}
		private string _setup_CompanyData_ViewCompanyDataCard_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the company data card")]
		public string Setup_CompanyData_ViewCompanyDataCard_Description
		{
			get { return _setup_CompanyData_ViewCompanyDataCard_Description; }
			set { _setup_CompanyData_ViewCompanyDataCard_Description = value; Changed("Setup_CompanyData_ViewCompanyDataCard_Description"); }
		}
		/// <summary>
		/// This is not the top-level SetupOptions group declared later, which holds
		/// SetupOptions_EditOptions and SetupOptions_ViewOptions. The two sets keep separate texts
		/// even where the default wording is alike, so editing one leaves the other unchanged.
		/// </summary>
		private string _setup_SetupOptions;
		[System.ComponentModel.DefaultValue("Setup options")]
		public string Setup_SetupOptions
		{
			get { return _setup_SetupOptions; }
			set { _setup_SetupOptions = value; Changed("Setup_SetupOptions"); }
		}
		private string _setup_SetupOptions_Description;
		[System.ComponentModel.DefaultValue("User rights for other functions")]
		public string Setup_SetupOptions_Description
		{
			get { return _setup_SetupOptions_Description; }
			set { _setup_SetupOptions_Description = value; Changed("Setup_SetupOptions_Description"); }
		}
		/// <summary>
		/// Its DefaultValue string is the same as the one for SetupOptions_EditOptions further
		/// down. They are still two independent properties.
		/// </summary>
		private string _setup_SetupOptions_EditSetupOptions;
		[System.ComponentModel.DefaultValue("Edit setup options")]
		public string Setup_SetupOptions_EditSetupOptions
		{
			get { return _setup_SetupOptions_EditSetupOptions; }
			set { _setup_SetupOptions_EditSetupOptions = value; Changed("Setup_SetupOptions_EditSetupOptions"); }
		}
		private string _setup_SetupOptions_EditSetupOptions_Description;
		[System.ComponentModel.DefaultValue("Allows editing the setup options")]
		public string Setup_SetupOptions_EditSetupOptions_Description
		{
			get { return _setup_SetupOptions_EditSetupOptions_Description; }
			set { _setup_SetupOptions_EditSetupOptions_Description = value; Changed("Setup_SetupOptions_EditSetupOptions_Description"); }
		}
		/// <summary>
		/// The view-card entry under the Setup_SetupOptions sub-header.
		/// </summary>
		private string _setup_SetupOptions_ViewSetupOptionsCard;
		[System.ComponentModel.DefaultValue("View setup options card")]
		public string Setup_SetupOptions_ViewSetupOptionsCard
		{
			get { return _setup_SetupOptions_ViewSetupOptionsCard; }
			set { _setup_SetupOptions_ViewSetupOptionsCard = value; Changed("Setup_SetupOptions_ViewSetupOptionsCard"); }
		}
		private string _setup_SetupOptions_ViewSetupOptionsCard_Description;
		[System.ComponentModel.DefaultValue("Allows editing the setup options card")]
		public string Setup_SetupOptions_ViewSetupOptionsCard_Description
		{
			get { return _setup_SetupOptions_ViewSetupOptionsCard_Description; }
			set { _setup_SetupOptions_ViewSetupOptionsCard_Description = value; Changed("Setup_SetupOptions_ViewSetupOptionsCard_Description"); }
		}

		/// <summary>
		/// The first Systems entry, declared after the Setup group. It is itself a sub-header:
		/// three entries for individual system kinds take Systems_CreateSystem as their prefix,
		/// this mechanical one and two more declared further down.
		/// </summary>
		private string _systems_CreateSystem;
		[System.ComponentModel.DefaultValue("Create System")]
		public string Systems_CreateSystem
		{
			get { return _systems_CreateSystem; }
			// This setter is written over several lines, but it does exactly what the one-line
			// setters do: store the value, then call Changed with the property name.
			set
			{
				_systems_CreateSystem = value;
				Changed("Systems_CreateSystem");
			}
		}

		private string _systems_CreateSystem_Description;
		[System.ComponentModel.DefaultValue("Allows creating a system")]
		public string Systems_CreateSystem_Description
		{
			get { return _systems_CreateSystem_Description; }
			set
			{
				_systems_CreateSystem_Description = value;
				Changed("Systems_CreateSystem_Description");
			}
		}

		/// <summary>
		/// The first system kind under Systems_CreateSystem. Its label and description carry the
		/// same DefaultValue string.
		/// </summary>
		private string _systems_CreateSystem_MechanicalSystem;
		[System.ComponentModel.DefaultValue("Mechanical system")]
		public string Systems_CreateSystem_MechanicalSystem
		{
			get { return _systems_CreateSystem_MechanicalSystem; }
			set
			{
				_systems_CreateSystem_MechanicalSystem = value;
				Changed("Systems_CreateSystem_MechanicalSystem");
			}
		}

		private string _systems_CreateSystem_MechanicalSystem_Description;
		[System.ComponentModel.DefaultValue("Mechanical system")]
		public string Systems_CreateSystem_MechanicalSystem_Description
		{
			get { return _systems_CreateSystem_MechanicalSystem_Description; }
			set
			{
				_systems_CreateSystem_MechanicalSystem_Description = value;
				Changed("Systems_CreateSystem_MechanicalSystem_Description");
			}
		}

		/// <summary>
		/// Delete, edit, release and view-list follow as plain two-segment Systems entries, each
		/// paired with a description.
		/// </summary>
		private string _systems_DeleteSystem;
		[System.ComponentModel.DefaultValue("Delete System")]
		public string Systems_DeleteSystem
		{
			get { return _systems_DeleteSystem; }
			set
			{
				_systems_DeleteSystem = value;
				Changed("Systems_DeleteSystem");
			}
		}

		private string _systems_DeleteSystem_Description;
		[System.ComponentModel.DefaultValue("Allows deleting a system")]
		public string Systems_DeleteSystem_Description
		{
			get { return _systems_DeleteSystem_Description; }
			set
			{
				_systems_DeleteSystem_Description = value;
				Changed("Systems_DeleteSystem_Description");
			}
		}

		private string _systems_EditSystem;
		[System.ComponentModel.DefaultValue("Edit System")]
		public string Systems_EditSystem
		{
			get { return _systems_EditSystem; }
			set
			{
				_systems_EditSystem = value;
				Changed("Systems_EditSystem");
			}
		}

		private string _systems_EditSystem_Description;
		[System.ComponentModel.DefaultValue("Allows editing a system")]
		public string Systems_EditSystem_Description
		{
			get { return _systems_EditSystem_Description; }
			set
			{
				_systems_EditSystem_Description = value;
				Changed("Systems_EditSystem_Description");
			}
		}

		/// <summary>
		/// Release is listed only under Systems. None of the other groups has an entry with this
		/// action.
		/// </summary>
		private string _systems_ReleaseSystem;
		[System.ComponentModel.DefaultValue("Release System")]
		public string Systems_ReleaseSystem
		{
			get { return _systems_ReleaseSystem; }
			set
			{
				_systems_ReleaseSystem = value;
				Changed("Systems_ReleaseSystem");
			}
		}

		private string _systems_ReleaseSystem_Description;
		[System.ComponentModel.DefaultValue("Allows releasing an occupied system")]
		public string Systems_ReleaseSystem_Description
		{
			get { return _systems_ReleaseSystem_Description; }
			set
			{
				_systems_ReleaseSystem_Description = value;
				Changed("Systems_ReleaseSystem_Description");
			}
		}

		/// <summary>
		/// The view-list entry of Systems, matching ViewCylinderList and ViewKeyList in the other
		/// groups.
		/// </summary>
		private string _systems_ViewSystemList;
		[System.ComponentModel.DefaultValue("View System List")]
		public string Systems_ViewSystemList
		{
			get { return _systems_ViewSystemList; }
			set
			{
				_systems_ViewSystemList = value;
				Changed("Systems_ViewSystemList");
			}
		}

		private string _systems_ViewSystemList_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the system list")]
		public string Systems_ViewSystemList_Description
		{
			get { return _systems_ViewSystemList_Description; }
			set
			{
				_systems_ViewSystemList_Description = value;
				Changed("Systems_ViewSystemList_Description");
			}
		}

		/// <summary>
		/// One of the two Users entries, declared far from the Users header. Its prefix alone
		/// places it under that header.
		/// </summary>
		private string _users_EditUser;
		[System.ComponentModel.DefaultValue("Edit User")]
		public string Users_EditUser
		{
			get { return _users_EditUser; }
			set
			{
				_users_EditUser = value;
				Changed("Users_EditUser");
			}
		}

		private string _users_EditUser_Description;
		[System.ComponentModel.DefaultValue("Allows editing a user")]
		public string Users_EditUser_Description
		{
			get { return _users_EditUser_Description; }
			set
			{
				_users_EditUser_Description = value;
				Changed("Users_EditUser_Description");
			}
		}

		/// <summary>
		/// The view-card entry for users, paired with its description below.
		/// </summary>
		private string _users_ViewUserCard;
		[System.ComponentModel.DefaultValue("View User Card")]
		public string Users_ViewUserCard
		{
			get { return _users_ViewUserCard; }
			set
			{
				_users_ViewUserCard = value;
				Changed("Users_ViewUserCard");
			}
		}

		private string _users_ViewUserCard_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the user card")]
		public string Users_ViewUserCard_Description
		{
			get { return _users_ViewUserCard_Description; }
			set
			{
				_users_ViewUserCard_Description = value;
				Changed("Users_ViewUserCard_Description");
			}
		}

		/// <summary>
		/// This is not a right label but a message for when an action is refused. It has no
		/// _Description companion, and no header shares its prefix.
		/// </summary>
		private string _messageDialog_YouNoHavePrivileges;
		[System.ComponentModel.DefaultValue("You do not have privileges to perform the action")]
		public string MessageDialog_YouNoHavePrivileges
		{
			get { return _messageDialog_YouNoHavePrivileges; }
			set
			{
				_messageDialog_YouNoHavePrivileges = value;
				Changed("MessageDialog_YouNoHavePrivileges");
			}
		}

		/// <summary>
		/// The second system kind under Systems_CreateSystem, with the same label-plus-description
		/// pair as the mechanical one.
		/// </summary>
		private string _systems_CreateSystem_CLIQSystem;
		[System.ComponentModel.DefaultValue("CLIQ Web Manager System")]
		public string Systems_CreateSystem_CLIQSystem
		{
			get { return _systems_CreateSystem_CLIQSystem; }
			set
			{
				_systems_CreateSystem_CLIQSystem = value;
				Changed("Systems_CreateSystem_CLIQSystem");
			}
		}

		private string _systems_CreateSystem_CLIQSystem_Description;
		[System.ComponentModel.DefaultValue("Create CLIQ Web Manager systems")]
		public string Systems_CreateSystem_CLIQSystem_Description
		{
			get { return _systems_CreateSystem_CLIQSystem_Description; }
			set
			{
				_systems_CreateSystem_CLIQSystem_Description = value;
				Changed("Systems_CreateSystem_CLIQSystem_Description");
			}
		}

		/// <summary>
		/// Header for the CKeys group. In this group each description is declared before its label.
		/// The action entries are short, as in CKeys_Create and CKeys_Delete, while the later ones
		/// repeat CKey, as in CKeys_ProgramCKey.
		/// </summary>
		private string _cKeys_Description;
		[System.ComponentModel.DefaultValue("User rights for C-Keys")]
		public string CKeys_Description
		{
			get { return _cKeys_Description; }
			set { _cKeys_Description = value; Changed("CKeys_Description"); }
		}

		private string _cKeys;
		[System.ComponentModel.DefaultValue("C-Keys")]
		public string CKeys
		{
			get { return _cKeys; }
			set { _cKeys = value; Changed("CKeys"); }
		}

		/// <summary>
		/// For the create, delete and edit entries, the text adds the word C-Key that the short
		/// property name leaves out.
		/// </summary>
		private string _cKeys_Create_Description;
		[System.ComponentModel.DefaultValue("Allows creating a C-Key")]
		public string CKeys_Create_Description
		{
			get { return _cKeys_Create_Description; }
			set { _cKeys_Create_Description = value; Changed("CKeys_Create_Description"); }
		}

		private string _cKeys_Create;
		[System.ComponentModel.DefaultValue("Create C-Key")]
		public string CKeys_Create
		{
			get { return _cKeys_Create; }
			set { _cKeys_Create = value; Changed("CKeys_Create"); }
		}

		private string _cKeys_Delete_Description;
		[System.ComponentModel.DefaultValue("Allows deleting a C-Key")]
		public string CKeys_Delete_Description
		{
			get { return _cKeys_Delete_Description; }
			set { _cKeys_Delete_Description = value; Changed("CKeys_Delete_Description"); }
		}

		private string _cKeys_Delete;
		[System.ComponentModel.DefaultValue("Delete C-Key")]
		public string CKeys_Delete
		{
			get { return _cKeys_Delete; }
			set { _cKeys_Delete = value; Changed("CKeys_Delete"); }
		}

		private string _cKeys_Edit_Description;
		[System.ComponentModel.DefaultValue("Allows editing a C-Key")]
		public string CKeys_Edit_Description
		{
			get { return _cKeys_Edit_Description; }
			set { _cKeys_Edit_Description = value; Changed("CKeys_Edit_Description"); }
		}

		private string _cKeys_Edit;
		[System.ComponentModel.DefaultValue("Edit C-Key")]
		public string CKeys_Edit
		{
			get { return _cKeys_Edit; }
			set { _cKeys_Edit = value; Changed("CKeys_Edit"); }
		}

		/// <summary>
		/// In the view-list entry the name does repeat the key type, as CKeys_ViewCKeyList, unlike
		/// the three short action names above it.
		/// </summary>
		private string _cKeys_ViewCKeyList_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the C-Key list")]
		public string CKeys_ViewCKeyList_Description
		{
			get { return _cKeys_ViewCKeyList_Description; }
			set { _cKeys_ViewCKeyList_Description = value; Changed("CKeys_ViewCKeyList_Description"); }
		}

		private string _cKeys_ViewCKeyList;
		[System.ComponentModel.DefaultValue("View C-Key List")]
		public string CKeys_ViewCKeyList
		{
			get { return _cKeys_ViewCKeyList; }
			set { _cKeys_ViewCKeyList = value; Changed("CKeys_ViewCKeyList"); }
		}
		/// <summary>
		/// Later entries of the Keys group, declared apart from its first ones. Program and replace
		/// each have a label and a description.
		/// </summary>
		private string _keys_ProgramKey;
		[System.ComponentModel.DefaultValue("Program Key")]
		public string Keys_ProgramKey
		{
			get { return _keys_ProgramKey; }
			set { _keys_ProgramKey = value; Changed("Keys_ProgramKey"); }
		}
		private string _keys_ProgramKey_Description;
		[System.ComponentModel.DefaultValue("Allows programming a key")]
		public string Keys_ProgramKey_Description
		{
			get { return _keys_ProgramKey_Description; }
			set { _keys_ProgramKey_Description = value; Changed("Keys_ProgramKey_Description"); }
		}
		/// <summary>
		/// The replace entry of the Keys group. Cylinders and CKeys have replace entries of their
		/// own with separate texts.
		/// </summary>
		private string _keys_ReplaceKey;
		[System.ComponentModel.DefaultValue("Replace Key")]
		public string Keys_ReplaceKey
		{
			get { return _keys_ReplaceKey; }
			set { _keys_ReplaceKey = value; Changed("Keys_ReplaceKey"); }
		}
		private string _keys_ReplaceKey_Description;
		[System.ComponentModel.DefaultValue("Allows replacing a key")]
		public string Keys_ReplaceKey_Description
		{
			get { return _keys_ReplaceKey_Description; }
			set { _keys_ReplaceKey_Description = value; Changed("Keys_ReplaceKey_Description"); }
		}

		/// <summary>
		/// Program and replace entries of the Cylinders group, declared long after its header and
		/// first entries.
		/// </summary>
		private string _cylinders_ProgramCylinder;
		[System.ComponentModel.DefaultValue("Program Cylinder")]
		public string Cylinders_ProgramCylinder
		{
			get { return _cylinders_ProgramCylinder; }
			set { _cylinders_ProgramCylinder = value; Changed("Cylinders_ProgramCylinder"); }
		}

		private string _cylinders_ProgramCylinder_Description;
		[System.ComponentModel.DefaultValue("Allows programming a cylinder")]
		public string Cylinders_ProgramCylinder_Description
		{
			get { return _cylinders_ProgramCylinder_Description; }
			set { _cylinders_ProgramCylinder_Description = value; Changed("Cylinders_ProgramCylinder_Description"); }
		}

		private string _cylinders_ReplaceCylinder;
		[System.ComponentModel.DefaultValue("Replace Cylinder")]
		public string Cylinders_ReplaceCylinder
		{
			get { return _cylinders_ReplaceCylinder; }
			set { _cylinders_ReplaceCylinder = value; Changed("Cylinders_ReplaceCylinder"); }
		}

		private string _cylinders_ReplaceCylinder_Description;
		[System.ComponentModel.DefaultValue("Allows replacing a cylinder")]
		public string Cylinders_ReplaceCylinder_Description
		{
			get { return _cylinders_ReplaceCylinder_Description; }
			set { _cylinders_ReplaceCylinder_Description = value; Changed("Cylinders_ReplaceCylinder_Description"); }
		}

		/// <summary>
		/// An entry of the top-level OtherFunctions group. Its description is separated from the
		/// property by a blank line, and the attribute still applies to the property below it.
		/// </summary>
		private string _otherFunctions_ChangePin;
		[System.ComponentModel.DefaultValue("Change PIN")]
		public string OtherFunctions_ChangePin
		{
			get { return _otherFunctions_ChangePin; }
			set { _otherFunctions_ChangePin = value; Changed("OtherFunctions_ChangePin"); }
		}

		private string _otherFunctions_ChangePin_Description;

		[System.ComponentModel.DefaultValue("Allows changing the PIN")]
		public string OtherFunctions_ChangePin_Description
		{
			get { return _otherFunctions_ChangePin_Description; }
			set { _otherFunctions_ChangePin_Description = value; Changed("OtherFunctions_ChangePin_Description"); }
		}

		/// <summary>
		/// Label and description for publishing a system. Callers reference it by the property
		/// name, which is also the string Changed receives.
		/// </summary>
		private string _systems_UploadToDCS;
		[System.ComponentModel.DefaultValue("Publish System to DCS")]
		public string Systems_UploadToDCS
		{
			get { return _systems_UploadToDCS; }
			set { _systems_UploadToDCS = value; Changed("Systems_UploadToDCS"); }
		}

		private string _systems_UploadToDCS_Description;
		[System.ComponentModel.DefaultValue("Allows publishing the system to the DCS")]
		public string Systems_UploadToDCS_Description
		{
			get { return _systems_UploadToDCS_Description; }
			set { _systems_UploadToDCS_Description = value; Changed("Systems_UploadToDCS_Description"); }
		}

		/// <summary>
		/// The open entry of the Systems group, paired with its description.
		/// </summary>
		private string _systems_OpenSystem;
		[System.ComponentModel.DefaultValue("Open System")]
		public string Systems_OpenSystem
		{
			get { return _systems_OpenSystem; }
			set { _systems_OpenSystem = value; Changed("Systems_OpenSystem"); }
		}

		private string _systems_OpenSystem_Description;
		[System.ComponentModel.DefaultValue("Allows opening a system")]
		public string Systems_OpenSystem_Description
		{
			get { return _systems_OpenSystem_Description; }
			set { _systems_OpenSystem_Description = value; Changed("Systems_OpenSystem_Description"); }
		}
		/// <summary>
		/// Both print labels are declared first and both descriptions after them. Each description
		/// still pairs with its label only through the _Description suffix.
		/// </summary>
		private string _otherFunctions_PrintResellerInformation;
		[System.ComponentModel.DefaultValue("Print Reseller Information")]
		public string OtherFunctions_PrintResellerInformation
		{
			get { return _otherFunctions_PrintResellerInformation; }
			set { _otherFunctions_PrintResellerInformation = value; Changed("OtherFunctions_PrintResellerInformation"); }
		}
		private string _otherFunctions_PrintCustomerInformation;
		[System.ComponentModel.DefaultValue("Print Customer Information")]
		public string OtherFunctions_PrintCustomerInformation
		{
			get { return _otherFunctions_PrintCustomerInformation; }
			set { _otherFunctions_PrintCustomerInformation = value; Changed("OtherFunctions_PrintCustomerInformation"); }
		}
		private string _otherFunctions_PrintResellerInformation_Description;
		[System.ComponentModel.DefaultValue("Allows printing the reseller information")]
		public string OtherFunctions_PrintResellerInformation_Description
		{
			get { return _otherFunctions_PrintResellerInformation_Description; }
			set { _otherFunctions_PrintResellerInformation_Description = value; Changed("OtherFunctions_PrintResellerInformation_Description"); }
		}
		private string _otherFunctions_PrintCustomerInformation_Description;
		[System.ComponentModel.DefaultValue("Allows printing the customer information")]
		public string OtherFunctions_PrintCustomerInformation_Description
		{
			get { return _otherFunctions_PrintCustomerInformation_Description; }
			set { _otherFunctions_PrintCustomerInformation_Description = value; Changed("OtherFunctions_PrintCustomerInformation_Description"); }
		}

		/// <summary>
		/// The third system kind under Systems_CreateSystem. Its description is a full sentence,
		/// while the second kind's description is shorter.
		/// </summary>
		private string _systems_CreateSystem_CLIQGoSystem;
		[System.ComponentModel.DefaultValue("CLIQ Go System")]
		public string Systems_CreateSystem_CLIQGoSystem
		{
			get { return _systems_CreateSystem_CLIQGoSystem; }
			set
			{
				_systems_CreateSystem_CLIQGoSystem = value;
				Changed("Systems_CreateSystem_CLIQGoSystem");
			}
		}

		private string _systems_CreateSystem_CLIQGoSystem_Description;
		[System.ComponentModel.DefaultValue("Allows creating a CLIQ Go system")]
		public string Systems_CreateSystem_CLIQGoSystem_Description
		{
			get { return _systems_CreateSystem_CLIQGoSystem_Description; }
			set
			{
				_systems_CreateSystem_CLIQGoSystem_Description = value;
				Changed("Systems_CreateSystem_CLIQGoSystem_Description");
			}
		}

		/// <summary>
		/// These later CKeys entries repeat CKey in the action name, unlike CKeys_Create,
		/// CKeys_Delete and CKeys_Edit above.
		/// </summary>
		private string _cKeys_ProgramCKey;
		[System.ComponentModel.DefaultValue("Program C-Key")]
		public string CKeys_ProgramCKey
		{
			get { return _cKeys_ProgramCKey; }
			set { _cKeys_ProgramCKey = value; Changed("CKeys_ProgramCKey"); }
		}

		private string _cKeys_ProgramCKey_Description;
		[System.ComponentModel.DefaultValue("Allows programming a C-Key")]
		public string CKeys_ProgramCKey_Description
		{
			get { return _cKeys_ProgramCKey_Description; }
			set { _cKeys_ProgramCKey_Description = value; Changed("CKeys_ProgramCKey_Description"); }
		}

		private string _cKeys_ReplaceCKey_Description;
		[System.ComponentModel.DefaultValue("Allows replacing a C-Key")]
		public string CKeys_ReplaceCKey_Description
		{
			get { return _cKeys_ReplaceCKey_Description; }
			set { _cKeys_ReplaceCKey_Description = value; Changed("CKeys_ReplaceCKey_Description"); }
		}

		private string _cKeys_ReplaceCKey;
		[System.ComponentModel.DefaultValue("Replace C-Key")]
		public string CKeys_ReplaceCKey
		{
			get { return _cKeys_ReplaceCKey; }
			set { _cKeys_ReplaceCKey = value; Changed("CKeys_ReplaceCKey"); }
		}

		/// <summary>
		/// Replacing the master key is its own right, separate from CKeys_ReplaceCKey, with its own
		/// texts.
		/// </summary>
		private string _cKeys_ReplaceMasterCKey_Description;
		[System.ComponentModel.DefaultValue("Allows replacing Master C-Key")]
		public string CKeys_ReplaceMasterCKey_Description
		{
			get { return _cKeys_ReplaceMasterCKey_Description; }
			set { _cKeys_ReplaceMasterCKey_Description = value; Changed("CKeys_ReplaceMasterCKey_Description"); }
		}

		private string _cKeys_ReplaceMasterCKey;
		[System.ComponentModel.DefaultValue("Replace Master C-Key")]
		public string CKeys_ReplaceMasterCKey
		{
			get { return _cKeys_ReplaceMasterCKey; }
			set { _cKeys_ReplaceMasterCKey = value; Changed("CKeys_ReplaceMasterCKey"); }
		}

		/// <summary>
		/// Spelled PINPUK in upper case, while OtherFunctions_ShowPinPuk further down uses mixed
		/// case. They are separate properties with separate fields and texts.
		/// </summary>
		private string _cKeys_ShowPINPUKList;
		[System.ComponentModel.DefaultValue("Show C-Key PIN PUK List")]
		public string CKeys_ShowPINPUKList
		{
			get { return _cKeys_ShowPINPUKList; }
			set { _cKeys_ShowPINPUKList = value; Changed("CKeys_ShowPINPUKList"); }
		}

		private string _cKeys_ShowPINPUKList_Description;
		[System.ComponentModel.DefaultValue("Allows showing the C-Key PIN PUK list")]
		public string CKeys_ShowPINPUKList_Description
		{
			get { return _cKeys_ShowPINPUKList_Description; }
			set { _cKeys_ShowPINPUKList_Description = value; Changed("CKeys_ShowPINPUKList_Description"); }
		}

		/// <summary>
		/// Header of the top-level SetupOptions group. Its entries are EditOptions, ViewOptions and
		/// SetupOptions_ManagePreparationToolSettings, which is declared in a later region.
		/// </summary>
		private string _setupOptions;
		[System.ComponentModel.DefaultValue("Setup Options")]
		public string SetupOptions
		{
			get { return _setupOptions; }
			set { _setupOptions = value; Changed("SetupOptions"); }
		}

		private string _setupOptions_Description;
		[System.ComponentModel.DefaultValue("User rights for setup options")]
		public string SetupOptions_Description
		{
			get { return _setupOptions_Description; }
			set { _setupOptions_Description = value; Changed("SetupOptions_Description"); }
		}

		/// <summary>
		/// Its default label reads like the one for Setup_SetupOptions_EditSetupOptions, but it is
		/// stored and notified under its own name.
		/// </summary>
		private string _setupOptions_EditOptions;
		[System.ComponentModel.DefaultValue("Edit setup options")]
		public string SetupOptions_EditOptions
		{
			get { return _setupOptions_EditOptions; }
			set { _setupOptions_EditOptions = value; Changed("SetupOptions_EditOptions"); }
		}

		private string _setupOptions_EditOptions_Description;
		[System.ComponentModel.DefaultValue("Allows modifying the setup options")]
		public string SetupOptions_EditOptions_Description
		{
			get { return _setupOptions_EditOptions_Description; }
			set { _setupOptions_EditOptions_Description = value; Changed("SetupOptions_EditOptions_Description"); }
		}

		/// <summary>
		/// The view entry of SetupOptions, paired with the description declared right after it.
		/// </summary>
		private string _setupOptions_ViewOptions;
		[System.ComponentModel.DefaultValue("Access to setup options")]
		public string SetupOptions_ViewOptions
		{
			get { return _setupOptions_ViewOptions; }
			set { _setupOptions_ViewOptions = value; Changed("SetupOptions_ViewOptions"); }
		}
		private string _setupOptions_ViewOptions_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the setup options")]
		public string SetupOptions_ViewOptions_Description
		{
			get { return _setupOptions_ViewOptions_Description; }
			set { _setupOptions_ViewOptions_Description = value; Changed("SetupOptions_ViewOptions_Description"); }
		}
		/// <summary>
		/// Header for the lock chart rights. With its two entries it forms three label-description
		/// pairs, and the header's own description is declared after the two entry labels.
		/// </summary>
		private string _lockChart;
		[System.ComponentModel.DefaultValue("Lock Chart")]
		public string LockChart
		{
			get { return _lockChart; }
			set { _lockChart = value; Changed("LockChart"); }
		}

		private string _lockChart_ViewLockChart;
		[System.ComponentModel.DefaultValue("View Lock Chart")]
		public string LockChart_ViewLockChart
		{
			get { return _lockChart_ViewLockChart; }
			set { _lockChart_ViewLockChart = value; Changed("LockChart_ViewLockChart"); }
		}
		private string _lockChart_EditLockChart;
		[System.ComponentModel.DefaultValue("Edit Lock Chart")]
		public string LockChart_EditLockChart
		{
			get { return _lockChart_EditLockChart; }
			set { _lockChart_EditLockChart = value; Changed("LockChart_EditLockChart"); }
		}
		/// <summary>
		/// The header description comes between the entry labels and the entry descriptions.
		/// Position has no bearing on the pairing.
		/// </summary>
		private string _lockChart_Description;
		[System.ComponentModel.DefaultValue("Access Lock Chart")]
		public string LockChart_Description
		{
			get { return _lockChart_Description; }
			set { _lockChart_Description = value; Changed("LockChart_Description"); }
		}
		private string _lockChart_ViewLockChart_Description;
		[System.ComponentModel.DefaultValue("Allows viewing the Lock Chart")]
		public string LockChart_ViewLockChart_Description
		{
			get { return _lockChart_ViewLockChart_Description; }
			set { _lockChart_ViewLockChart_Description = value; Changed("LockChart_ViewLockChart_Description"); }
		}
		private string _lockChart_EditLockChart_Description;
		[System.ComponentModel.DefaultValue("Allows editing the Lock Chart")]
		public string LockChart_EditLockChart_Description
		{
			get { return _lockChart_EditLockChart_Description; }
			set { _lockChart_EditLockChart_Description = value; Changed("LockChart_EditLockChart_Description");}
		}

		/// <summary>
		/// A Systems entry that also works as a sub-header: the file-type entry after its
		/// description uses Systems_ImportSystem as a prefix.
		/// </summary>
		private string _systems_ImportSystem;
		[System.ComponentModel.DefaultValue("Import system")]
		public string Systems_ImportSystem
		{
			get { return _systems_ImportSystem; }
			set { _systems_ImportSystem = value; Changed("Systems_ImportSystem"); }
		}
		private string _systems_ImportSystem_Description;
		[System.ComponentModel.DefaultValue("Allows importing a system")]
		public string Systems_ImportSystem_Description
		{
			get { return _systems_ImportSystem_Description; }
			set { _systems_ImportSystem_Description = value; Changed("Systems_ImportSystem_Description"); }
		}

		/// <summary>
		/// The only entry under Systems_ImportSystem. Its description follows it directly.
		/// </summary>
		private string _systems_ImportSystem_MOX_File;
		[System.ComponentModel.DefaultValue("MOX file")]
		public string Systems_ImportSystem_MOX_File
		{
			get { return _systems_ImportSystem_MOX_File; }
			set { _systems_ImportSystem_MOX_File = value; Changed("Systems_ImportSystem_MOX_File"); }
		}
		private string _systems_ImportSystem_MOXFile_Description;
		[System.ComponentModel.DefaultValue("Allows importing a MOX file that contains a mechanical system")]
		public string Systems_ImportSystem_MOXFile_Description
		{
			get { return _systems_ImportSystem_MOXFile_Description; }
			set { _systems_ImportSystem_MOXFile_Description = value; Changed("Systems_ImportSystem_MOXFile_Description"); }
		}

		/// <summary>
		/// Header for the hand-in and hand-out rights. HandInOut_Information further down uses the
		/// prefix HandInOut without the trailing s, so by name it is not one of the HandInOuts_
		/// entries.
		/// </summary>
		private string _handInOuts;
		[System.ComponentModel.DefaultValue("Hand In/Out")]
		public string HandInOuts
		{
			get { return _handInOuts; }
			set { _handInOuts = value; Changed("HandInOuts"); }
		}
		private string _handInOuts_Description;
		[System.ComponentModel.DefaultValue("User right regarding Hand In/Out")]
		public string HandInOuts_Description
		{
			get { return _handInOuts_Description; }
			set { _handInOuts_Description = value; Changed("HandInOuts_Description"); }
		}
		/// <summary>
		/// Hand out and hand in are separate rights, each with its own label and description.
		/// </summary>
		private string _handInOuts_HandOut;
		[System.ComponentModel.DefaultValue("Hand out key(s)")]
		public string HandInOuts_HandOut
		{
			get { return _handInOuts_HandOut; }
			set { _handInOuts_HandOut = value; Changed("HandInOuts_HandOut"); }
		}
		private string _handInOuts_HandOut_Description;
		[System.ComponentModel.DefaultValue("Allows the hand out of keys")]
		public string HandInOuts_HandOut_Description
		{
			get { return _handInOuts_HandOut_Description; }
			set { _handInOuts_HandOut_Description = value; Changed("HandInOuts_HandOut_Description"); }
		}
		private string _handInOuts_HandIn;
		[System.ComponentModel.DefaultValue("Hand in key(s)")]
		public string HandInOuts_HandIn
		{
			get { return _handInOuts_HandIn; }
			set { _handInOuts_HandIn = value; Changed("HandInOuts_HandIn"); }
		}
		private string _handInOuts_HandIn_Description;
		[System.ComponentModel.DefaultValue("Allows the hand in of keys")]
		public string HandInOuts_HandIn_Description
		{
			get { return _handInOuts_HandIn_Description; }
			set { _handInOuts_HandIn_Description = value; Changed("HandInOuts_HandIn_Description"); }
		}
		/// <summary>
		/// The entry for changing the hand-in date. Its setter closes without a space before the
		/// brace, which changes nothing in behaviour.
		/// </summary>
		private string _handInOuts_ChangeHandInDate;
		[System.ComponentModel.DefaultValue("Change hand-in date")]
		public string HandInOuts_ChangeHandInDate
		{
			get { return _handInOuts_ChangeHandInDate; }
			set { _handInOuts_ChangeHandInDate = value; Changed("HandInOuts_ChangeHandInDate");}
		}
		private string _handInOuts_ChangeHandInDate_Description;
		[System.ComponentModel.DefaultValue("Allows the change of hand-in date(s)")]
		public string HandInOuts_ChangeHandInDate_Description
		{
			get { return _handInOuts_ChangeHandInDate_Description; }
			set { _handInOuts_ChangeHandInDate_Description = value; Changed("HandInOuts_ChangeHandInDate_Description");}
		}
		/// <summary>
		/// The reminders entry of the hand-in/out group, paired with a description about printing.
		/// </summary>
		private string _handInOuts_PrintReminders;
		[System.ComponentModel.DefaultValue("Reminders")]
		public string HandInOuts_PrintReminders
		{
			get { return _handInOuts_PrintReminders; }
			set { _handInOuts_PrintReminders = value; Changed("HandInOuts_PrintReminders"); }
		}
		private string _handInOuts_PrintReminders_Description;
		[System.ComponentModel.DefaultValue("Allows the printing of reminders")]
		public string HandInOuts_PrintReminders_Description
		{
			get { return _handInOuts_PrintReminders_Description; }
			set { _handInOuts_PrintReminders_Description = value; Changed("HandInOuts_PrintReminders_Description"); }
		}

		/// <summary>
		/// The first of the later KeyHolders entries, declared after the hand-in/out group.
		/// </summary>
		private string _keyHolders_Import;
		[System.ComponentModel.DefaultValue("Import key holders")]
		public string KeyHolders_Import
		{
			get { return _keyHolders_Import; }
			set { _keyHolders_Import = value; Changed("KeyHolders_Import"); }
		}
		private string _keyHolders_Import_Description;
		[System.ComponentModel.DefaultValue("Allows the import of key holders")]
		public string KeyHolders_Import_Description
		{
			get { return _keyHolders_Import_Description; }
			set { _keyHolders_Import_Description = value; Changed("KeyHolders_Import_Description"); }
		}

		/// <summary>
		/// A single right that covers both enabling and disabling, with one label and one
		/// description.
		/// </summary>
		private string _keyHolders_EnableDisableKeyHolder;
		[System.ComponentModel.DefaultValue("Enable/Disable key holder")]
		public string KeyHolders_EnableDisableKeyHolder
		{
			get { return _keyHolders_EnableDisableKeyHolder; }
			set { _keyHolders_EnableDisableKeyHolder = value; Changed("KeyHolders_EnableDisableKeyHolder");}
		}
		private string _keyHolders_EnableDisableKeyHolder_Description;
		[System.ComponentModel.DefaultValue("This user right allows the enabling/disabling of key holder")]
		public string KeyHolders_EnableDisableKeyHolder_Description
		{
			get { return _keyHolders_EnableDisableKeyHolder_Description; }
			set { _keyHolders_EnableDisableKeyHolder_Description = value; Changed("KeyHolders_EnableDisableKeyHolder_Description");}
		}

		/// <summary>
		/// Concerns the systems allowed for one or several key holders, as the default text says.
		/// </summary>
		private string _keyHolders_SetAllowedSystem;
		[System.ComponentModel.DefaultValue("Set allowed systems to the key holder(s)")]
		public string KeyHolders_SetAllowedSystem
		{
			get { return _keyHolders_SetAllowedSystem; }
			set { _keyHolders_SetAllowedSystem = value; Changed("KeyHolders_SetAllowedSystem");}
		}
		private string _keyHolders_SetAllowedSystem_Description;
		[System.ComponentModel.DefaultValue("This user right allows the user to set allowed systems for the key holder(s)")]
		public string KeyHolders_SetAllowedSystem_Description
		{
			get { return _keyHolders_SetAllowedSystem_Description; }
			set { _keyHolders_SetAllowedSystem_Description = value; Changed("KeyHolders_SetAllowedSystem_Description"); }
		}
		/// <summary>
		/// The wizard entry of KeyHolders. Its companion property is named
		/// KeyHolders_SystemWizard_Descrition, and it must be referenced by that exact name.
		/// </summary>
		private string _keyHolders_SystemWizard;
		[System.ComponentModel.DefaultValue("Key holder system wizard")]
		public string KeyHolders_SystemWizard
		{
			get { return _keyHolders_SystemWizard; }
			set { _keyHolders_SystemWizard = value; Changed("KeyHolders_SystemWizard"); }
		}
		private string _keyHolders_SystemWizard_Descrition;
		[System.ComponentModel.DefaultValue("This user right allows the wizard for assigning systems to the key holders")]
		public string KeyHolders_SystemWizard_Descrition
		{
			get { return _keyHolders_SystemWizard_Descrition; }
			set { _keyHolders_SystemWizard_Descrition = value; Changed("KeyHolders_SystemWizard_Descrition"); }
		}

		/// <summary>
		/// Uses the HandInOut prefix, so by name it stands apart from the HandInOuts_ entries. It
		/// has its own description.
		/// </summary>
		private string _handInOut_Information;
		[System.ComponentModel.DefaultValue("Hand-In/Out information")]
		public string HandInOut_Information
		{
			get { return _handInOut_Information; }
			set { _handInOut_Information = value; Changed("HandInOut_Information"); }
		}
		private string _handInOut_Information_Description;
		[System.ComponentModel.DefaultValue("This user right allows the user to see the hand-in/out information")]
		public string HandInOut_Information_Description
		{
			get { return _handInOut_Information_Description; }
			set { _handInOut_Information_Description = value; Changed("HandInOut_Information_Description"); }
		}

		/// <summary>
		/// The description is declared before its label, as in the CKeys group.
		/// </summary>
		private string _otherFunctions_WipeCenter_Description;
		[System.ComponentModel.DefaultValue("Permits use of the Wipe Center function")]
		public string OtherFunctions_WipeCenter_Description
		{
			get { return _otherFunctions_WipeCenter_Description; }
			set { _otherFunctions_WipeCenter_Description = value; Changed("OtherFunctions_WipeCenter_Description"); }
		}
		private string _otherFunctions_WipeCenter;
		[System.ComponentModel.DefaultValue("Wipe Center")]
		public string OtherFunctions_WipeCenter
		{
			get { return _otherFunctions_WipeCenter; }
			set { _otherFunctions_WipeCenter = value; Changed("OtherFunctions_WipeCenter"); }
		}

		/// <summary>
		/// Header for the RemotePD group. Neither the header nor any of its five entries,
		/// view-list, create, edit, delete and program, has a _Description companion in this class.
		/// </summary>
		private string _remotePD;
		[System.ComponentModel.DefaultValue("Remote PD")]
		public string RemotePD
		{
			get { return _remotePD; }
			set { _remotePD = value; Changed("RemotePD"); }
		}

		/// <summary>
		/// The view-list entry of RemotePD, with only a label and no description.
		/// </summary>
		private string _remotePD_ViewRemotePDList;
		[System.ComponentModel.DefaultValue("View Remote PD List")]
		public string RemotePD_ViewRemotePDList
		{
			get { return _remotePD_ViewRemotePDList; }
			set { _remotePD_ViewRemotePDList = value; Changed("RemotePD_ViewRemotePDList"); }
		}
		private string _remotePD_CreateRemotePD;
		[System.ComponentModel.DefaultValue("Create Remote PD")]
		public string RemotePD_CreateRemotePD
		{
			get { return _remotePD_CreateRemotePD; }
			set { _remotePD_CreateRemotePD = value; Changed("RemotePD_CreateRemotePD"); }
		}
		private string _remotePD_EditRemotePD;
		[System.ComponentModel.DefaultValue("Edit Remote PD")]
		public string RemotePD_EditRemotePD
		{
			get { return _remotePD_EditRemotePD; }
			set { _remotePD_EditRemotePD = value; Changed("RemotePD_EditRemotePD"); }
		}
		private string _remotePD_DeleteRemotePD;
		[System.ComponentModel.DefaultValue("Delete Remote PD")]
		public string RemotePD_DeleteRemotePD
		{
			get { return _remotePD_DeleteRemotePD; }
			set { _remotePD_DeleteRemotePD = value; Changed("RemotePD_DeleteRemotePD"); }
		}
		/// <summary>
		/// The last entry in the first nested region. A second region with the name Systems follows
		/// with more Systems_ entries.
		/// </summary>
		private string _remotePD_ProgramRemotePD;
		[System.ComponentModel.DefaultValue("Program Remote PD")]
		public string RemotePD_ProgramRemotePD
		{
			get { return _remotePD_ProgramRemotePD; }
			set { _remotePD_ProgramRemotePD = value; Changed("RemotePD_ProgramRemotePD"); }
		}
		#endregion
		#region Systems
		/// <summary>
		/// Backup/restore entries of Systems. For each of the three pairs in this region, the label
		/// and description carry identical DefaultValue strings.
		/// </summary>
		private string _systems_BackupRestore;
		[System.ComponentModel.DefaultValue("Backup/Restore")]
		public string Systems_BackupRestore
		{
			get { return _systems_BackupRestore; }
			set
			{
				_systems_BackupRestore = value;
				Changed("Systems_BackupRestore");
			}
		}
		private string _systems_BackupRestore_Description;
		[System.ComponentModel.DefaultValue("Backup/Restore")]
		public string Systems_BackupRestore_Description
		{
			get { return _systems_BackupRestore_Description; }
			set
			{
				_systems_BackupRestore_Description = value;
				Changed("Systems_BackupRestore_Description");
			}
		}

		/// <summary>
		/// Backup and restore of the lock system are two separate rights, each with its own
		/// label-description pair.
		/// </summary>
		private string _systems_BackupLockSystem;
		[System.ComponentModel.DefaultValue("Backup Lock System")]
		public string Systems_BackupLockSystem
		{
			get { return _systems_BackupLockSystem; }
			set
			{
				_systems_BackupLockSystem = value;
				Changed("Systems_BackupLockSystem");
			}
		}
		private string _systems_BackupLockSystem_Description;
		[System.ComponentModel.DefaultValue("Backup Lock System")]
		public string Systems_BackupLockSystem_Description
		{
			get { return _systems_BackupLockSystem_Description; }
			set
			{
				_systems_BackupLockSystem_Description = value;
				Changed("Systems_BackupLockSystem_Description");
			}
		}

		private string _systems_RestoreLockSystem;
		[System.ComponentModel.DefaultValue("Restore Lock System")]
		public string Systems_RestoreLockSystem
		{
			get { return _systems_RestoreLockSystem; }
			set
			{
				_systems_RestoreLockSystem = value;
				Changed("Systems_RestoreLockSystem");
			}
		}
		private string _systems_RestoreLockSystem_Description;
		[System.ComponentModel.DefaultValue("Restore Lock System")]
		public string Systems_RestoreLockSystem_Description
		{
			get { return _systems_RestoreLockSystem_Description; }
			set
			{
				_systems_RestoreLockSystem_Description = value;
				Changed("Systems_RestoreLockSystem_Description");
			}
		}


		/// <summary>
		/// The project-name entry of Systems. A blank line separates its description's field from
		/// the attribute, with no effect on how the attribute applies.
		/// </summary>
		private string _systems_ShowProjectName;
		[System.ComponentModel.DefaultValue("Show Project Name")]
		public string Systems_ShowProjectName
		{
			get { return _systems_ShowProjectName; }
			set { _systems_ShowProjectName = value; Changed("Systems_ShowProjectName"); }
		}
		private string _systems_ShowProjectName_Description;

		[System.ComponentModel.DefaultValue("Allows showing the project name of the system")]
		public string Systems_ShowProjectName_Description
		{
			get { return _systems_ShowProjectName_Description; }
			set { _systems_ShowProjectName_Description = value; Changed("Systems_ShowProjectName_Description"); }
		}


		/// <summary>
		/// The description comes before the label, the same order as the export entry's neighbours
		/// in the CKeys group.
		/// </summary>
		private string _systems_ExportSIQFile_Description;
		[System.ComponentModel.DefaultValue("Allows to export SIQ files")]
		public string Systems_ExportSIQFile_Description
		{
			get { return _systems_ExportSIQFile_Description; }
			set { _systems_ExportSIQFile_Description = value; Changed("Systems_ExportSIQFile_Description"); }
		}

		private string _systems_ExportSIQFile;
		[System.ComponentModel.DefaultValue("Export SIQ file")]
		public string Systems_ExportSIQFile
		{
			get { return _systems_ExportSIQFile; }
			set { _systems_ExportSIQFile = value; Changed("Systems_ExportSIQFile"); }
		}

		/// <summary>
		/// Its companion is Systems_ReprogramElementsDescription, written without an underscore
		/// before Description, and it is referenced only by that exact name.
		/// </summary>
		private string _systems_ReprogramElements;
		[System.ComponentModel.DefaultValue("Allow to reprogram elements")]
		public string Systems_ReprogramElements
		{
			get { return _systems_ReprogramElements; }
			set { _systems_ReprogramElements = value; Changed("Systems_ReprogramElements"); }
		}

		private string _systems_ReprogramElementsDescription;
		[System.ComponentModel.DefaultValue("Allows to reprogram elements")]
		public string Systems_ReprogramElementsDescription
		{
			get { return _systems_ReprogramElementsDescription; }
			set { _systems_ReprogramElementsDescription = value; Changed("Systems_ReprogramElementsDescription"); }
		}


		#endregion
		#region OtherFunctions
		/// <summary>
		/// The only property in the OtherFunctions region. It has no description, and its casing
		/// differs from CKeys_ShowPINPUKList.
		/// </summary>
		private string _otherFunctions_ShowPinPuk;
		[System.ComponentModel.DefaultValue("Show PIN/PUK")]
		public string OtherFunctions_ShowPinPuk
		{
			get { return _otherFunctions_ShowPinPuk; }
			set { _otherFunctions_ShowPinPuk = value; Changed("OtherFunctions_ShowPinPuk"); }
		}
		#endregion
		#region Setup
		/// <summary>
		/// Sits in a region named Setup but carries the SetupOptions prefix. By name it is an entry
		/// of the top-level SetupOptions group, not of Setup_SetupOptions, and it has no
		/// description.
		/// </summary>
		private string _setupOptions_ManagePreparationToolSettings;
		[System.ComponentModel.DefaultValue("Manage CLIQ Preparation Tool settings")]
		public string SetupOptions_ManagePreparationToolSettings
		{
			get { return _setupOptions_ManagePreparationToolSettings; }
			set { _setupOptions_ManagePreparationToolSettings = value; Changed("SetupOptions_ManagePreparationToolSettings"); }
		}
		#endregion
		#region Electronic Products
		/// <summary>
		/// Electronic product rights come as labels only, without descriptions. The header property
		/// ElectronicProducts is declared last in this region.
		/// </summary>
		private string _electronicProducts_CreateModify;
		[System.ComponentModel.DefaultValue("Create and modify electronic products")]
		public string ElectronicProducts_CreateModify
		{
			get { return _electronicProducts_CreateModify; }
			set { _electronicProducts_CreateModify = value; Changed("ElectronicProducts_CreateModify"); }
		}

		private string _electronicProducts_Delete;
		[System.ComponentModel.DefaultValue("Delete electronic products")]
		public string ElectronicProducts_Delete
		{
			get { return _electronicProducts_Delete; }
			set { _electronicProducts_Delete = value; Changed("ElectronicProducts_Delete"); }
		}
		/// <summary>
		/// Creating and modifying mapping rules is separate from deleting them, just as it is for
		/// the products themselves.
		/// </summary>
		private string _electronicProducts_CreateModifyMappingRules;
		[System.ComponentModel.DefaultValue("Create and modify electronic product mapping rules")]
		public string ElectronicProducts_CreateModifyMappingRules
		{
			get { return _electronicProducts_CreateModifyMappingRules; }
			set { _electronicProducts_CreateModifyMappingRules = value; Changed("ElectronicProducts_CreateModifyMappingRules"); }
		}

		private string _electronicProducts_DeleteMappingRules;
		[System.ComponentModel.DefaultValue("Delete electronic product mapping rules")]
		public string ElectronicProducts_DeleteMappingRules
		{
			get { return _electronicProducts_DeleteMappingRules; }
			set { _electronicProducts_DeleteMappingRules = value; Changed("ElectronicProducts_DeleteMappingRules"); }
		}
		/// <summary>
		/// The preselection entry, the last ElectronicProducts_ item before the header property.
		/// </summary>
		private string _electronicProducts_ManagePreselected;
		[System.ComponentModel.DefaultValue("Manage preselected electronic products")]
		public string ElectronicProducts_ManagePreselected
		{
			get { return _electronicProducts_ManagePreselected; }
			set { _electronicProducts_ManagePreselected = value; Changed("ElectronicProducts_ManagePreselected");}
		}

		private string _electronicProducts;
		[System.ComponentModel.DefaultValue("Electronic products")]
		public string ElectronicProducts
		{
			get { return _electronicProducts; }
			set { _electronicProducts = value; Changed("ElectronicProducts"); }
		}
		#endregion
		#region Installations
		/// <summary>
		/// Header of the Installations group, declared before its three entries, none of which has
		/// a description.
		/// </summary>
		private string _installations;
		[System.ComponentModel.DefaultValue("Installations")]
		public string Installations
		{
			get { return _installations; }
			set { _installations = value; Changed("Installations");}
		}
		private string _installations_CreateModify;
		[System.ComponentModel.DefaultValue("Create and modify reseller installations")]
		public string Installations_CreateModify
		{
			get { return _installations_CreateModify; }
			set { _installations_CreateModify = value; Changed("Installations_CreateModify"); }
		}

		/// <summary>
		/// Programming and managing RKeys are two separate Installations rights with separate label
		/// texts.
		/// </summary>
		private string _installations_ProgramRKeys;
		[System.ComponentModel.DefaultValue("Program CLIQ Express keys")]
		public string Installations_ProgramRKeys
		{
			get { return _installations_ProgramRKeys; }
			set { _installations_ProgramRKeys = value; Changed("Installations_ProgramRKeys"); }
		}
		private string _installations_ManageRKeys;
		[System.ComponentModel.DefaultValue("Manage CLIQ Express keys")]
		public string Installations_ManageRKeys
		{
			get { return _installations_ManageRKeys; }
			set { _installations_ManageRKeys = value; Changed("Installations_ManageRKeys");}
		}
		#endregion
		#endregion	
	}
}
