/*
 * Adds no members; its runtime type alone tells it apart, and it inherits the base ID and
 * category.
 */
#region Using
using ParametersManager.Parameters.Base;
#endregion

namespace ParametersManager.Parameters.Admintool
{
    public class IsForLoginPINParameter : BaseParameter
    {
    }
}
