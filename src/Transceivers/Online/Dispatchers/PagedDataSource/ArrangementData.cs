/*
 * Carries the optional sorting and optional filter that each page service passes unchanged to its
 * dispatcher, next to the page index and size.
 */
namespace Transceivers.Online.Dispatchers.PagedDataSource
{
    using Optional;

    using OnlineSOs.Messages.Cylinders;

    public class ArrangementData<TSortingField>
        where TSortingField : struct
    {
        public ArrangementData(Sorting<TSortingField>? sorting, Option<string> filter)
        {
            Sorting = sorting;
            Filter = filter;
        }

        public Sorting<TSortingField>? Sorting { get; }

        public Option<string> Filter { get; }

        /// <summary>
        /// Means unsorted and unfiltered: sorting is null and the filter is None.
        /// </summary>
        public static ArrangementData<TSortingField> Default =
            new ArrangementData<TSortingField>(null, Option.None<string>());
    }
}
