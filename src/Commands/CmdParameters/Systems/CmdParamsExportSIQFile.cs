/*
 * Carries the system for an SIQ file export command through one unchecked get/set property.
 */
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsExportSIQFile
    {
        #region Properties

        #region Members

        private ISystem _System;

		#endregion


		public ISystem System
		{
			get { return _System; }
			set { _System = value; }
		}
        #endregion
    }
}
