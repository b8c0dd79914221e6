/*
 * Holds one untyped item for a command.
 */
namespace Commands.CmdParameters.Programming
{
    public class CmdParamsReprogramElement
    {
        private object _Item;

        public object Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        /// <summary>
        /// A mismatched T throws InvalidCastException. A null item yields null for reference types
        /// but throws for non-nullable value types.
        /// </summary>
        public T GetItem<T>()
        {
            return (T) _Item;
        }
    }
}
