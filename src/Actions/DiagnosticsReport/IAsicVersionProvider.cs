using OnlineSOs.Enumerations.ASIC;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Tells which ASIC the element on a port carries.
    /// </summary>
    public interface IAsicVersionProvider
    {
        ASICTypeSO GetElementAsicVersion();
    }
}
