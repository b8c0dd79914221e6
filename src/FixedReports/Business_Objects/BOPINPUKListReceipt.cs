/*
 * Builds the rows for a PIN/PUK list receipt from the PIN/PUK list held on the AAKey entry of the
 * application context, one ODSPINPUKKeyItem per list item. Before reading the list, it fetches the
 * PinPukListInstallationParameter from the parameter manager and passes it to AddParameter. The
 * managers are fetched lazily from the static ClassFactory, which must be assigned first.
 */
using ParametersManager.Parameters.FixedReports;
using Types.FixedReports;
using FixedReports.Object_Data_Sources;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext;
using System.Collections.Generic;
using Interfaces.Actions;
using Interfaces.Managers;
using Optional.Unsafe;

namespace FixedReports.Business_Objects
{
	public class BOPINPUKListReceipt
	{
		public static IClassFactory ClassFactory;

		private IActionManager _ActionManager;
		private IParameterManager _ParameterManager;

		private IActionManager ActionManager {

			get {

				if (_ActionManager == null) {
					_ActionManager = ClassFactory.Managers.ActionManager();
				}
				return _ActionManager;
			}
		}
		/// <summary>
		/// The manager is created on first use and reused after that.
		/// </summary>
		private IParameterManager ParameterManager {

			get {

				if (_ParameterManager == null) {
					_ParameterManager = ClassFactory.Managers.ParameterManager();
				}
				return _ParameterManager;
			}
		}

		public BOPINPUKListReceipt()
		{
		}

		public List<ODSPINPUKKeyItem> GetPINPUKKeys() {

			var result = new List<ODSPINPUKKeyItem>();

			// An exception anywhere in the block, including in the parameter calls, returns the
			// rows added so far, which may be none.
			try
			{
				PinPukListInstallationParameter param = ParameterManager.GetParameter<PinPukListInstallationParameter>();
				// AddParameter runs before the list is read, so its effect in the parameter
				// manager comes first.
				ParameterManager.AddParameter(param);

                foreach (IPinPukListItem item in ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().AAKey.PinPukListResult.PinPukList)
				{
                    // Identity is "group.ID", so group 2 and ID 5 give "2.5".
                    result.Add(new ODSPINPUKKeyItem(item.CLIQIdentityGroup.ToString() + "." + item.CLIQIdentityID.ToString(), item.KeyName, item.KeyMarking, item.PIN, item.PUK));
				}
			}
			catch { }

			return result;
		}
	}
}
