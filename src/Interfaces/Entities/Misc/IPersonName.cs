/*
 * A person's name split into Titulation, first, middle, surname and suffix strings, with Clone,
 * CopyTo and an OnChanged event.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Misc
{
    public interface IPersonName
    {
        string Titulation { set; get; }
        string FirstName { set; get; }

        /// <summary>
        /// Optional.
        /// </summary>  
        string MiddleName { set; get; }
        string Surname { set; get; }
        string Suffix { set; get; }

        // Methods.
        IPersonName Clone();
        void CopyTo(IPersonName target);

        // Event
        event PropertyChangedEventHandler OnChanged;
    }
}
