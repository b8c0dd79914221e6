/*
 * Saves a change to a single customer field. The entity ID is split from "module;installation"
 * into two integers, and phone-related values are adjusted before UpdateCustomerFieldAsync is
 * called. OnCanExecute refuses the change when the ID is empty, the field number is not positive,
 * or the new value equals the old one. OnExecute then chooses a path by field number. Field 11
 * turns phone-code objects into ISO codes, and field 2 looks up the dial code of the customer's
 * stored prefix.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using System;
using Interfaces.Entities.General;
using Interfaces.Entities.Misc;
using Interfaces.Services;

namespace Commands.Systems
{
	public class CmdUpdateCustomerField : CmdBase
	{
		/// <summary>
		/// This service is injected through the constructor and is used only to look up a phone
		/// code by ISO code for field 2.
		/// </summary>
		private readonly IInternationalPhoneCodesService _internationalPhoneCodesService;

		public CmdUpdateCustomerField(IInternationalPhoneCodesService internationalPhoneCodesService)
		{
			_internationalPhoneCodesService = internationalPhoneCodesService;
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#region Commands
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code

			ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

			if(cmdParams == null)
				return false;
			if(cmdParams.ID == string.Empty)
				return false;
			if(cmdParams.IDField <= 0)
				return false;

			// Field 10 holds booleans, so both values are unboxed and compared by value. Two boxed
			// bools compared with == on object would be compared by reference instead.
			if (cmdParams.IDField == 10)
			{
				if (((bool) cmdParams.NewValue) == ((bool) cmdParams.OldValue))
					return false;
			}
			else
			{
				if (cmdParams.NewValue == cmdParams.OldValue)
					return false;
			}

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

			// The ID must contain ";" with an integer on each side. For example, "12;345" gives
			// index 2, IDModule 12 and IDInstallation 345, read from Substring(3, 3).
			int index = cmdParams.ID.IndexOf(";");
			int IDModule = int.Parse(cmdParams.ID.Substring(0, index));
			int IDInstallation = int.Parse(cmdParams.ID.Substring(index + 1, cmdParams.ID.Length - (index + 1)));

			switch (cmdParams.IDField)
			{
				case 11: // phone prefix
				{
					// This stays empty unless a new prefix is chosen, and in that case it receives
					// that prefix's CountryCode.
					var internationalPhoneCode = string.Empty;

					// The "None" entry is turned into null before the null checks below, so
					// choosing it sends "" as the new value and an empty dial code.
					if(((IInternationalPhoneCode) cmdParams.NewValue).Name == "None")
						cmdParams.NewValue = null;

					if (cmdParams.OldValue != null)
					{
						IInternationalPhoneCode iPhoneCodeOldValue = (IInternationalPhoneCode)cmdParams.OldValue;
						// The old value is sent as the ISO code of the previous phone code object,
						// not as the object itself.
						cmdParams.OldValue = iPhoneCodeOldValue.CountryISOCode;
					}
					if (cmdParams.NewValue != null)
					{
						IInternationalPhoneCode iPhoneCodeNewValue = (IInternationalPhoneCode)cmdParams.NewValue;
						// The new value becomes the ISO code, and its CountryCode is sent
						// separately as the last argument.
						cmdParams.NewValue = iPhoneCodeNewValue.CountryISOCode;
						internationalPhoneCode = iPhoneCodeNewValue.CountryCode;
					}
					else 
						cmdParams.NewValue = "";

					ActionManager.SystemsActions.UpdateCustomerFieldAsync((ICustomer)cmdParams.Entity, IDModule, IDInstallation, cmdParams.IDField, cmdParams.OldValue, cmdParams.NewValue, internationalPhoneCode);
				}
					break;
	
				case 2: // phone
				{
					// A phone number is sent together with the dial code that matches the
					// customer's stored PrefixPhone ISO code.
					IInternationalPhoneCode iPhoneCode = _internationalPhoneCodesService.GetInternationalPhoneCodeByIso(((ICustomer)cmdParams.Entity).PrefixPhone);

					ActionManager.SystemsActions.UpdateCustomerFieldAsync((ICustomer)cmdParams.Entity, IDModule, IDInstallation, cmdParams.IDField, cmdParams.OldValue, cmdParams.NewValue, iPhoneCode.CountryCode);
				}
					break;

				default:
					// All other fields pass their values unchanged and an empty dial code.
					ActionManager.SystemsActions.UpdateCustomerFieldAsync((ICustomer)cmdParams.Entity, IDModule, IDInstallation, cmdParams.IDField, cmdParams.OldValue, cmdParams.NewValue, "");
					break;
			}
		}

		#endregion
	}
}
