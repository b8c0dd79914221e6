using System.Text;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Appends an entity to the report text in the report's format.
    /// </summary>
    public interface IFormatter
    {
        void AppendConvertedContent<T>(T entity, StringBuilder content) where T : class;
    }
}
