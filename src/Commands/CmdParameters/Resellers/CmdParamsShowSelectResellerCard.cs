using Interfaces.Entities.Installation;

namespace Commands.CmdParameters.Resellers
{
    /// <summary>
    /// Tells the reseller picker which reseller to leave out and which direction it is choosing
    /// for.
    /// </summary>
    public class CmdParamsShowSelectResellerCard
    {
        /// <summary>
        /// Defaults to zero when unset, so no real reseller ID is excluded unless one is assigned.
        /// </summary>
        private int _WithOutIDReseller;
        /// <summary>
        /// False means the picker chooses the target reseller.
        /// </summary>
        private bool _SelectingFromReseller;

        // ************************************************************************
        /// <summary>
        /// ID of the Reseller not to be shown in dialog
        /// Used to disable the false in any radion button, because 
        /// we can't transfer the systems from/to the reseller
        /// </summary>
        public int WithOutIDReseller
        {
            get { return _WithOutIDReseller; }
            set { _WithOutIDReseller = value; }
        }

        /// <summary>
        /// Boolean to say if we are selecting from reseller
        /// </summary>
        public bool SelectingFromReseller
        {
            get { return _SelectingFromReseller; }
            set { _SelectingFromReseller = value; }
        }
    }
}
