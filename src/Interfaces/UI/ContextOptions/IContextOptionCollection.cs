/*
 * Ordered, enumerable collection of context options. It offers list-style add, remove, index and
 * clear, an indexer, lookup by option type, category or position, and bulk setting of a command or
 * command parameter by option type. It also carries its own parent option, collection type and
 * text.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Types.Views;

namespace Interfaces.UI.ContextOptions
{
    public interface IContextOptionCollection : IEnumerable<IContextOption>
    {
        IContextOption Parent { get; set; }

        ContextOptionsCollectionType ContextOptionsCollectionType { get; set; }

        void Add(IContextOption item);

        bool Remove(IContextOption item);

        int IndexOf(IContextOption item);

        void Clear();

        /// <summary>
        /// The indexer can read and replace an element by position.
        /// </summary>
        IContextOption this[int index]
        {
            get;
            set;
        }

        void RefreshCommands();

        /// <summary>
        /// The two GetContextOption overloads look up by option type or by category; the int
        /// overload further down looks up by position.
        /// </summary>
        IContextOption GetContextOption(ContextOptionType contextOptionType);

        IContextOption GetContextOption(CategoryContextOptionsType categoryContextOptionsType);

        void SetContextOptionsCommandParameter(ContextOptionType contextOptionType, object cmdParams);

        void SetContextOptionsCommand(ContextOptionType contextOptionType, ICommand cmd);

        string Text { get; set; }

        /// <summary>
        /// GetNumContextOptions gives the count that pairs with positional access through
        /// GetContextOption(int) and the indexer.
        /// </summary>
        int GetNumContextOptions();

        IContextOption GetContextOption(int index);
    }
}
