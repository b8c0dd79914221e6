/*
 * Pairs a bool flag with one IInstallation reference for a command. FromReseller is false and
 * SelectedReseller is null until a caller sets them.
 */
using Interfaces.Entities.Installation;

namespace Commands.CmdParameters.Resellers
{
    public class CmdParamsResellerSelected
    {
        private bool _FromReseller;
        private IInstallation _SelectedReseller;

        public bool FromReseller
        {
            get { return _FromReseller; }
            set { _FromReseller = value; }
        }

        public IInstallation SelectedReseller
        {
            get { return _SelectedReseller; }
            set { _SelectedReseller = value; }
        }
    }
}
