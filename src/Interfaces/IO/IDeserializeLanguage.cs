using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Interfaces.IO
{
    /// <summary>
    /// Loads a language file and the language index, filling in the name, flag and available
    /// languages.
    /// </summary>
    public interface IDeserializeLanguage
    {
        /// <summary>
        /// Deserialize Language file
        /// </summary>
        void DeserializeLanguageFile(string Path);

        /// <summary>
        /// Deserialize language index
        /// </summary>
        void DeserializeFactoryLanguageIndexFile(string FilePath);

        /// <summary>
        /// Name of the Language.
        /// </summary>
        string Name { get; set; }

        string ID { get; set; }

        string LocalizedName { get; set; }

        byte[] Flag { get; set; }

        List<string> AvailableLang { get; set; }

        ObservableCollection<object[]> AllLanguages { get; set; }
    }
}
