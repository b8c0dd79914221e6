/*
 * Looks up numbered texts per language code from text files, loading each language on its first
 * request and caching it, and falls back to English when a language or an ID is missing. GetText
 * drives the lookup; TryToLoadLanguage parses one file into the shared dictionary and adds an
 * entry even when loading fails, which keeps later lookups from reading that file again.
 */
namespace OnlineSOUtils.ServerLanguages
{
    using OnlineMisc.Utils;
    using System;
    using System.IO;
    using System.Linq;
    using System.Collections.Generic;

    public class ServerLanguageManager
    {
        /// <summary>
        /// Maps each language code to its ID-to-text dictionary; an empty inner dictionary marks a
        /// language whose file failed to load.
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> _Languages;
        private string _LanguageFilePrefix = "";

        public ServerLanguageManager(string languageFilePrefix)
        {
            _Languages = new Dictionary<string, Dictionary<int, string>>();
            _LanguageFilePrefix = languageFilePrefix;
        }

        public string GetText(string language,
                              int idText)
        {
            Dictionary<int, string> dictionary = null;
            if (!_Languages.TryGetValue(language,
                                        out dictionary))
            {
                if (!TryToLoadLanguage(language))
                {
                    if (language == "en")
                    {
                        return "";
                    }
                    return GetText("en",
                                   idText);
                }
                // The retry finds the entry TryToLoadLanguage has just added, so this recursion
                // ends after one extra call.
                return GetText(language,
                               idText);
            }

            string result = "";

            if (!dictionary.TryGetValue(idText,
                                        out result))
            {
                // English is the last fallback: an ID missing in "en" gives an empty string
                // instead of recursing again.
                if (language == "en")
                {
                    return "";
                }
                return GetText("en",
                               idText);
            }

            return result;
        }

        private bool TryToLoadLanguage(string language)
        {
            try
            {
                // Files are named prefix_language.txt in the server languages folder, e.g. prefix
                // "ui" and language "de" give "ui_de.txt".
                var lines = File.ReadAllLines(Path.Combine(ServicePaths.GetServerLanguagesPath(),
                                                            _LanguageFilePrefix + "_" + language + ".txt"));

                var numLines = lines.Count();
                var dictionary = new Dictionary<int, string>();

                for (int i = 0; i < numLines; i++)
                {
                    string fileLine = lines[i];

                    // A valid line looks like #00012,"Hello": '#', five ID digits, a comma, then
                    // text in quotes; ten characters is the shortest such line, holding one text
                    // character.
                    if (fileLine.Length >= 10 && 
                        fileLine[0] == '#')
                    {
                        int idText = 0;
                        bool noError = true;

                        try
                        {
                            idText = Convert.ToInt32(fileLine.Substring(1,
                                                                         5));
                        }
                        catch
                        {
                            noError = false;
                        }

                        if (noError                     && 
                            (idText >= 1)              &&
                            (fileLine[6] == ',')      &&
                            (fileLine[7] == '\"')    &&
                            (fileLine[fileLine.Length - 1] == '\"'))
                        {
                            // The text runs from index 8 up to the closing quote, so
                            // #00012,"Hello" (length 14) gives Substring(8, 5) = Hello; text
                            // containing a quote is skipped.
                            string text = fileLine.Substring(8,
                                                              fileLine.Length - 1 - 8);
                            if (text.IndexOf('\"') == -1)
                            {
                                // A repeated ID throws here, and the outer catch then caches an
                                // empty dictionary for the whole language.
                                dictionary.Add(idText,
                                               text);
                            }
                        }
                    }
                }

                _Languages.Add(language,
                                dictionary);

                return true;
            }
            catch (Exception)
            {
                _Languages.Add(language,
                                new Dictionary<int, string>());
                return false;
            }
        }
    }
}
