/*
 * Carries a system, a customer and a UIBehaviour mode for a command, each through a plain
 * property.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Types.General;
using Types.Views;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsUpdateSystem
    {
        private ISystem _System;
        private ICustomer _Customer;
        /// <summary>
        /// Starts as UpdateInProgrammingMode instead of the enum's default, so callers that never
        /// set Mode still get that value. System and Customer stay null until set.
        /// </summary>
        private UIBehaviour _Mode = UIBehaviour.UpdateInProgrammingMode;

        // ************************************************************************
        public ISystem System
        {
            get { return _System; }
            set { _System = value; }
        }

        public ICustomer Customer
        {
            get { return _Customer; }
            set { _Customer = value; }
        }

        public UIBehaviour Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }
    }
}
