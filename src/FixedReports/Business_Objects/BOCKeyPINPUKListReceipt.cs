/*
 * Builds the rows for a PIN/PUK report from the PIN/PUK list held on the CKeys entry of the
 * application context, one ODSCKeyPINPUKKeyItem per list item. ClassFactory is static and must be
 * assigned before GetCKeyPINPUKKeys is called.
 */
using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext;
using Types.FixedReports;
using FixedReports.Object_Data_Sources;

namespace FixedReports.Business_Objects
{
	public class BOCKeyPINPUKListReceipt
	{
		public static Interfaces.ClassFactory.IClassFactory ClassFactory;

		private IApplicationContextService _ApplicationContextService;
		private IApplicationContextService ApplicationContextService {

			get {
                if (_ApplicationContextService == null)
                {
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
				}
				return _ApplicationContextService;
			}
		}

		public BOCKeyPINPUKListReceipt()
		{
		}

		public List<ODSCKeyPINPUKKeyItem> GetCKeyPINPUKKeys() {

			var result = new List<ODSCKeyPINPUKKeyItem>();

			// Any exception here, including a null anywhere along the service chain, ends the loop
			// and returns the rows added so far, which may be none.
			try
			{
                foreach (IPinPukListItem item in ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().CKeys.PinPukListResult.PinPukList)
				{
					// Identity joins group and ID with a dot, so group 3 and ID 17 give "3.17".
					result.Add(new ODSCKeyPINPUKKeyItem(item.CLIQIdentityGroup.ToString() + "." + item.CLIQIdentityID.ToString(), item.KeyName, item.KeyMarking, item.PIN, item.PUK));
				}
			}
			catch { }

			return result;
		}
	}
}
