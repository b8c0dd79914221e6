/*
 * Accumulates report text: each Add hands the entity to the formatter, which appends it to the one
 * StringBuilder, and GetContent returns everything in the order it was added.
 */
using System.Text;

namespace Actions.DiagnosticsReport
{
    public class DebuggingContentCollector : IDebuggingContentCollector
    {
        private readonly StringBuilder _content = new StringBuilder();
        private readonly IFormatter _formatter;

        public DebuggingContentCollector(IFormatter formatter)
        {
            _formatter = formatter;
        }
        public void Add<T>(T entity) where T : class
        {
            _formatter.AppendConvertedContent(entity, _content);
        }
        public string GetContent()
        {
            return _content.ToString();
        }
    }
}
