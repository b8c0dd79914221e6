using System.Collections.Generic;

namespace Commands.CmdParameters.Resellers
{
    /// <summary>
    /// Carries a reseller transfer; the meaning of the ID and name fields depends on the wizard
    /// page that fills them.
    /// </summary>
    public class CmdParamsAssignSystemsToReseller
    {
        private int _ToReseller;
        private int _FromReseller;
        /// <summary>
        /// Stays null until assigned, so readers must not assume an empty list.
        /// </summary>
        private List<int> _SystemsID;
        /// <summary>
        /// Stays null until assigned; on each page it is meant to line up with SystemsID.
        /// </summary>
        private List<string> _SystemsCYMENEX;
        /// <summary>
        /// When set, the transfer covers every system, so the ID and CYMENEX lists need not be filled.
        /// </summary>
        private bool _TransferAllSystem;

        public bool TransferAllSystem
        {
            get { return _TransferAllSystem; }
            set { _TransferAllSystem = value; }
        }

        /// <summary>
        /// On first page, it's the Reseller ID, on page 3 it means Customer ID
        /// </summary>
        public int FromReseller
        {
            get { return _FromReseller; }
            set { _FromReseller = value; }
        }

        /// <summary>
        /// Target Reseller ID
        /// </summary>
        public int ToReseller
        {
            get { return _ToReseller; }
            set { _ToReseller = value; }
        }

        /// <summary>
        /// On first page, this variable means CustomerIDs, on page 3, it means SystemIDs
        /// </summary>
        public List<int> SystemsID
        {
            get { return _SystemsID; }
            set { _SystemsID = value; }
        }

        /// <summary>
        /// On first page, this variable means CustomerNames, on page 3, it means CYMENEX
        /// </summary>
        public List<string> SystemsCYMENEX
        {
            get { return _SystemsCYMENEX; }
            set { _SystemsCYMENEX = value; }
        }
    }
}
