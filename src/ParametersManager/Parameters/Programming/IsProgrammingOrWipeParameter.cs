/*
 * A single flag that distinguishes a wipe from a programming run, fixed at construction.
 */
namespace ParametersManager.Parameters.Programming
{
    using ParametersManager.Parameters.Base;

    public class IsProgrammingOrWipeParameter: BaseParameter
    {
        private bool _IsWipe;

        public IsProgrammingOrWipeParameter(bool isWipe)
        {
            _IsWipe = isWipe;
        }

        public bool IsWipe => _IsWipe;
    }
}
