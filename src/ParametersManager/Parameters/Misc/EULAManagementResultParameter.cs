/*
 * Returns the outcome of EULA management as a single accepted flag, fixed at construction.
 */
namespace ParametersManager.Parameters.Misc
{
    using ParametersManager.Parameters.Base;

    public class EULAManagementResultParameter: BaseParameter
    {
        private bool _Accepted;

        public EULAManagementResultParameter(bool accepted)
        {
            _Accepted = accepted;
        }

        public bool Accepted => _Accepted;
    }
}
