/*
 * Models user rights as a closed set of class instances that act like an enum with an extra
 * FactoryOnly flag. Each static member builds one instance with a numeric value. The private
 * constructor registers that instance in a shared dictionary, so FromValue can look it up by
 * number. All registration runs in the type's static initialization, so every declared right is in
 * the dictionary before FromValue first reads it.
 */
using System;
using System.Collections.Generic;

namespace OnlineSOs.Enumerations.UserRights
{
	public class UserRightSOItemType
	{
		/// <summary>
		/// Registry keyed by Value and filled by the constructor. It must stay declared above all
		/// the instances, because static field initializers run in text order; an instance created
		/// first would find this field still null and throw.
		/// </summary>
		private static readonly IDictionary<int, UserRightSOItemType> Items = new Dictionary<int, UserRightSOItemType>();

		/// <summary>
		/// Value 0; like every instance it is stored in Items, so FromValue(0) returns it.
		/// </summary>
		public static UserRightSOItemType None { get; } = new UserRightSOItemType(0);

		/// <summary>
		/// Rights are grouped by area, but their numbers are not contiguous; Systems, for example,
		/// uses 3 to 8, 31, 32, 68 to 70 and 77 to 79, so a number alone does not show its area.
		/// </summary>
		public static UserRightSOItemType Systems_ViewSystems { get; } = new UserRightSOItemType(3);
		public static UserRightSOItemType Systems_EditSystemInformation { get; } = new UserRightSOItemType(4);
		public static UserRightSOItemType Systems_PublishSystemToDCS { get; } = new UserRightSOItemType(5);
		public static UserRightSOItemType Systems_ReleaseSystem { get; } = new UserRightSOItemType(6);
		public static UserRightSOItemType Systems_DeleteSystem { get; } = new UserRightSOItemType(7);
		public static UserRightSOItemType Systems_OpenSystem { get; } = new UserRightSOItemType(8);
		public static UserRightSOItemType Systems_CreateSystem_CLIQGo { get; } = new UserRightSOItemType(31);
		public static UserRightSOItemType Systems_CreateSystem_StandardCLIQ { get; } = new UserRightSOItemType(32);
		public static UserRightSOItemType Systems_BackupRestore { get; } = new UserRightSOItemType(68, factoryOnly: true);
		public static UserRightSOItemType Systems_BackupLockSystem { get; } = new UserRightSOItemType(69, factoryOnly: true);
		public static UserRightSOItemType Systems_RestoreLockSystem { get; } = new UserRightSOItemType(70);
		public static UserRightSOItemType Systems_ShowProjectName { get; } = new UserRightSOItemType(77);
		public static UserRightSOItemType Systems_ExportSIQFile { get; } = new UserRightSOItemType(78);
		public static UserRightSOItemType Systems_ReprogramElements { get; } = new UserRightSOItemType(79, factoryOnly: true);

		public static UserRightSOItemType CKeys_ViewCKeys { get; } = new UserRightSOItemType(34);
		public static UserRightSOItemType CKeys_EditCKeyInformation { get; } = new UserRightSOItemType(35);
		public static UserRightSOItemType CKeys_CreateCKey { get; } = new UserRightSOItemType(36);
		public static UserRightSOItemType CKeys_DeleteCKey { get; } = new UserRightSOItemType(38);
		public static UserRightSOItemType CKeys_ProgramCKey { get; } = new UserRightSOItemType(39);
		public static UserRightSOItemType CKeys_ReplaceMasterCKey { get; } = new UserRightSOItemType(40);
		public static UserRightSOItemType CKeys_ShowPINPUKList { get; } = new UserRightSOItemType(41);

		public static UserRightSOItemType Keys_ViewKeyList { get; } = new UserRightSOItemType(11);
		public static UserRightSOItemType Keys_EditKeyInformation { get; } = new UserRightSOItemType(12);
		public static UserRightSOItemType Keys_CreateKey { get; } = new UserRightSOItemType(13);
		public static UserRightSOItemType Keys_ReplaceKey { get; } = new UserRightSOItemType(14);
		public static UserRightSOItemType Keys_DeleteKey { get; } = new UserRightSOItemType(15);
		public static UserRightSOItemType Keys_ProgramKey { get; } = new UserRightSOItemType(16);

		public static UserRightSOItemType Cylinders_ViewCylinders { get; } = new UserRightSOItemType(18);
		public static UserRightSOItemType Cylinders_EditCylinderInformation { get; } = new UserRightSOItemType(19);
		public static UserRightSOItemType Cylinders_CreateCylinder { get; } = new UserRightSOItemType(20);
		public static UserRightSOItemType Cylinders_DeleteCylinder { get; } = new UserRightSOItemType(21);
		public static UserRightSOItemType Cylinders_ReplaceCylinder { get; } = new UserRightSOItemType(22);
		public static UserRightSOItemType Cylinders_ProgramCylinder { get; } = new UserRightSOItemType(23);

		public static UserRightSOItemType Lockchart_View { get; } = new UserRightSOItemType(46);
		public static UserRightSOItemType Lockchart_Edit { get; } = new UserRightSOItemType(47);

		public static UserRightSOItemType Users_ViewUsers { get; } = new UserRightSOItemType(25);
		public static UserRightSOItemType Users_EditUserInformation { get; } = new UserRightSOItemType(26);

		public static UserRightSOItemType OtherFunctionsChangePIN { get; } = new UserRightSOItemType(28);
		/// <summary>
		/// A few rights are public static readonly fields rather than get-only properties. Both
		/// kinds are assigned once during static initialization and both register in Items, so
		/// FromValue finds them the same way.
		/// </summary>
		public static readonly UserRightSOItemType OtherFunctions_PrintResellerInfrormation = new UserRightSOItemType(29);
		public static readonly UserRightSOItemType OtherFunctions_PrintCustomerInformation = new UserRightSOItemType(30);
		public static UserRightSOItemType OtherFunctions_WipeCenter { get; } = new UserRightSOItemType(67, factoryOnly: true);
		public static UserRightSOItemType OtherFunctions_SearchCustomer { get; } = new UserRightSOItemType(80);
		public static UserRightSOItemType OtherFunctions_ShowPinPuk { get; } = new UserRightSOItemType(91, factoryOnly: true);

		public static UserRightSOItemType RemotePD_ViewRemotePDList { get; } = new UserRightSOItemType(72);
		public static UserRightSOItemType RemotePD_CreateRemotePD { get; } = new UserRightSOItemType(73);
		public static UserRightSOItemType RemotePD_EditRemotePD { get; } = new UserRightSOItemType(74);
		public static UserRightSOItemType RemotePD_DeleteRemotePD { get; } = new UserRightSOItemType(75);
		public static UserRightSOItemType RemotePD_ProgramRemotePD { get; } = new UserRightSOItemType(76);

		public static readonly UserRightSOItemType SetupOptions_ManagePreparationToolSettings = new UserRightSOItemType(92, factoryOnly: true);

		public static UserRightSOItemType ElectronicProducts_CreateModify { get; } = new UserRightSOItemType(82, factoryOnly: true);
		public static UserRightSOItemType ElectronicProducts_Delete { get; } = new UserRightSOItemType(83, factoryOnly: true);
		public static readonly UserRightSOItemType ElectronicProducts_CreateModifyMappingRules = new UserRightSOItemType(84, factoryOnly: true);
		public static UserRightSOItemType ElectronicProducts_DeleteMappingRules { get; } = new UserRightSOItemType(85, factoryOnly: true);
		public static UserRightSOItemType ElectronicProducts_ManagePreselected { get; } = new UserRightSOItemType(86, factoryOnly: true);

		public static UserRightSOItemType Installations_CreateModify { get; } = new UserRightSOItemType(88, factoryOnly: true);
		public static UserRightSOItemType Installations_ManageRKeys { get; } = new UserRightSOItemType(89, factoryOnly: true);
		public static UserRightSOItemType Installations_ProgramRKeys { get; } = new UserRightSOItemType(90, factoryOnly: true);

		/// <summary>
		/// Private, so outside code cannot add rights. Items[Value] = this uses the indexer, so a
		/// repeated value would replace the earlier entry instead of throwing; the values declared
		/// here are all distinct.
		/// </summary>
		private UserRightSOItemType(Int32 value, Boolean factoryOnly = false)
		{
			Value = value;
			FactoryOnly = factoryOnly;
			Items[Value] = this;
		}

		public Int32 Value { get; }
		public Boolean FactoryOnly { get; }

		/// <summary>
		/// Example: FromValue(68) returns Systems_BackupRestore, whose FactoryOnly is true. Numbers
		/// without a right, such as 1, 2 or 9, are not in the dictionary, so the indexer throws
		/// KeyNotFoundException instead of returning null.
		/// </summary>
		public static UserRightSOItemType FromValue(Int32 value)
		{
			return Items[value];
		}
	}
}
