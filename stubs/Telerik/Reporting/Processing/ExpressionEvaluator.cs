// Stand-in for the reporting library's expression engine (not served by any registry): evaluates
// the expressions the report files use, such as "=Fields.Key.Name", "= CStr(Fields.Type)",
// "= RowNumber ()% 2", "=NOW()", "=PageNumber" and "=Parameters.CultureID.Value", against the
// current data item; text without a leading '=' is a literal.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telerik.Reporting.Processing
{
    /// <summary>An item being processed, its data object and the item that holds it.</summary>
    internal class ProcessingScope
    {
        public ProcessingScope Parent;
        public object DataObject;
    }

    internal class DataContext
    {
        public object Item;
        public ProcessingScope Scope;
        public int RowNumber;
        public int PageNumber;
        public int PageCount;
        public IDictionary<string, object> Parameters;
        public CultureInfo Culture = CultureInfo.CurrentCulture;

        public DataContext With(object item, int rowNumber)
        {
            var copy = (DataContext)MemberwiseClone();
            copy.Item = item;
            copy.RowNumber = rowNumber;
            return copy;
        }

        /// <summary>The context of an item held by the current one, whose data object is the current item.</summary>
        public DataContext Enter()
        {
            var copy = (DataContext)MemberwiseClone();
            copy.Scope = new ProcessingScope { Parent = Scope, DataObject = Item };
            return copy;
        }
    }

    internal class ExpressionEvaluator
    {
        private readonly string _text;
        private readonly DataContext _context;
        private int _pos;

        private ExpressionEvaluator(string text, DataContext context)
        {
            _text = text;
            _context = context;
        }

        public static object Evaluate(string expression, DataContext context)
        {
            if (expression == null || !expression.TrimStart().StartsWith("=", StringComparison.Ordinal))
            {
                return expression;
            }

            var text = expression.TrimStart().Substring(1);
            var evaluator = new ExpressionEvaluator(text, context);
            var value = evaluator.ParseAdditive();
            evaluator.SkipSpaces();
            if (evaluator._pos < text.Length)
            {
                throw new FormatException("Unexpected '" + text.Substring(evaluator._pos) + "' in expression " + expression);
            }

            return value;
        }

        public static string ToText(object value, CultureInfo culture)
        {
            return value is IFormattable formattable ? formattable.ToString(null, culture) : value?.ToString() ?? string.Empty;
        }

        private object ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (TryTake('+') || Peek('-'))
            {
                if (TryTake('-'))
                {
                    left = ToDouble(left) - ToDouble(ParseMultiplicative());
                    continue;
                }
                var right = ParseMultiplicative();
                left = left is string || right is string ? ToText(left, _context.Culture) + ToText(right, _context.Culture) : (object)(ToDouble(left) + ToDouble(right));
            }
            return left;
        }

        private object ParseMultiplicative()
        {
            var left = ParseTerm();
            while (true)
            {
                if (TryTake('%')) left = ToDouble(left) % ToDouble(ParseTerm());
                else if (TryTake('*')) left = ToDouble(left) * ToDouble(ParseTerm());
                else if (TryTake('/')) left = ToDouble(left) / ToDouble(ParseTerm());
                else return left;
            }
        }

        private object ParseTerm()
        {
            SkipSpaces();
            if (_pos >= _text.Length) throw new FormatException("Expression ends early: " + _text);
            var c = _text[_pos];
            if (c == '(')
            {
                _pos++;
                var inner = ParseAdditive();
                Expect(')');
                return inner;
            }
            if (c == '\'' || c == '"')
            {
                var end = _text.IndexOf(c, _pos + 1);
                if (end < 0) throw new FormatException("Unclosed text in expression: " + _text);
                var literal = _text.Substring(_pos + 1, end - _pos - 1);
                _pos = end + 1;
                return literal;
            }
            if (char.IsDigit(c))
            {
                var start = _pos;
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.')) _pos++;
                return double.Parse(_text.Substring(start, _pos - start), CultureInfo.InvariantCulture);
            }

            var path = new List<string> { ReadName() };
            SkipSpaces();
            if (TryTake('('))
            {
                var arguments = new List<object>();
                SkipSpaces();
                if (!TryTake(')'))
                {
                    do { arguments.Add(ParseAdditive()); } while (TryTake(','));
                    Expect(')');
                }
                return CallFunction(path[0], arguments);
            }
            while (TryTake('.'))
            {
                path.Add(ReadName());
            }
            return ResolvePath(path);
        }

        private object CallFunction(string name, List<object> arguments)
        {
            switch (name.ToUpperInvariant())
            {
                case "NOW": return DateTime.Now;
                case "TODAY": return DateTime.Today;
                case "CSTR": return ToText(arguments[0], _context.Culture);
                case "ROWNUMBER": return (double)_context.RowNumber;
                case "ISNULL": return arguments[0] ?? arguments[1];
                default: throw new NotSupportedException("Unknown function " + name + " in expression " + _text);
            }
        }

        private object ResolvePath(List<string> path)
        {
            switch (path[0])
            {
                case "Fields":
                    return ReadMembers(_context.Item, path, 1);
                case "Parameters":
                    if (path.Count < 2) throw new FormatException("Parameter name missing in " + _text);
                    _context.Parameters.TryGetValue(path[1], out var parameter);
                    return path.Count > 2 && path[2] == "Value" ? parameter : ReadMembers(parameter, path, 2);
                case "ReportItem":
                    return ReadScope(path);
                case "PageNumber":
                    return _context.PageNumber;
                case "PageCount":
                    return _context.PageCount;
                case "True":
                case "true":
                    return true;
                case "False":
                case "false":
                    return false;
                default:
                    throw new NotSupportedException("Unknown name " + path[0] + " in expression " + _text);
            }
        }

        /// <summary>
        /// "ReportItem.Parent.Parent.DataObject.Label": the data object of the item so many levels up;
        /// where that data object has no such member, the nearest item further up whose data has it.
        /// </summary>
        private object ReadScope(List<string> path)
        {
            var scope = _context.Scope;
            var index = 1;
            for (; index < path.Count && path[index] == "Parent"; index++)
            {
                scope = scope?.Parent ?? scope;
            }
            if (index >= path.Count || path[index] != "DataObject")
            {
                throw new NotSupportedException("Only the data object of a report item can be read: " + _text);
            }

            for (; scope != null; scope = scope.Parent)
            {
                try
                {
                    return ReadMembers(scope.DataObject, path, index + 1);
                }
                catch (MissingMemberException) when (scope.Parent != null)
                {
                }
            }
            return null;
        }

        private static object ReadMembers(object value, List<string> path, int start)
        {
            for (var i = start; i < path.Count && value != null; i++)
            {
                var type = value.GetType();
                var property = type.GetProperty(path[i]);
                if (property != null)
                {
                    value = property.GetValue(value, null);
                    continue;
                }
                var field = type.GetField(path[i]);
                if (field == null)
                {
                    throw new MissingMemberException(type.FullName, path[i]);
                }
                value = field.GetValue(value);
            }
            return value;
        }

        private static double ToDouble(object value) => Convert.ToDouble(value, CultureInfo.InvariantCulture);

        private string ReadName()
        {
            SkipSpaces();
            var start = _pos;
            while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_')) _pos++;
            if (start == _pos) throw new FormatException("Name expected at " + start + " in expression " + _text);
            return _text.Substring(start, _pos - start);
        }

        private void SkipSpaces()
        {
            while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos])) _pos++;
        }

        private bool Peek(char c)
        {
            SkipSpaces();
            return _pos < _text.Length && _text[_pos] == c;
        }

        private bool TryTake(char c)
        {
            if (!Peek(c)) return false;
            _pos++;
            return true;
        }

        private void Expect(char c)
        {
            if (!TryTake(c)) throw new FormatException("'" + c + "' expected in expression " + _text);
        }
    }
}
