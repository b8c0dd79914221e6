/*
 * Loads the available languages from an ITranslations source, tracks which one is current, and
 * rewrites the localized label objects when the current language changes. Loading fills an
 * observable list and a key-to-position map, and it records the primary key. Setting a language
 * moves the selected flag to the new entry, stores its key, refreshes both string group objects by
 * reflection, and then informs ITranslations. Until a language is set, the primary language is
 * reported as current, falling back to the ITranslations default definition when no entry is
 * primary.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CustomExceptions.Languages;
using Interfaces.Services.IO.LanguagesService;
using Optional;
using Strings;
using Utilities;

namespace LanguagesService
{
    public class LanguagesService : PropertyChangedNotifierSource, ILanguagesService, ICurrentLanguageProvider
    {
        #region private-members

        private readonly ITranslations _translations;
        /// <summary>
        /// Stays empty until SetCurrentLanguage first runs; while empty, GetCurrentLanguage returns
        /// the primary language.
        /// </summary>
        private Option<string> _currentLanguage;
        /// <summary>
        /// Not reset when languages are reloaded, so it keeps its previous key if a reload finds no
        /// primary entry.
        /// </summary>
        private Option<string> _primaryLanguage;
        /// <summary>
        /// Maps each key to its list position, for example entries "en" and "fr" give en→0 and
        /// fr→1; keys compare case-sensitively here.
        /// </summary>
        private readonly Dictionary<string, int> _indexers;
        /// <summary>
        /// Receives translated labels, while the invariant copy receives each property's
        /// DefaultValue text.
        /// </summary>
        private readonly StringGroups _stringGroups;
        private readonly StringGroups _invariantStringGroups;

        #endregion
        #region private-readonly-fields

        private readonly ObservableCollection<ILanguage> _languages;
        private readonly ReadOnlyObservableCollection<ILanguage> _readOnlyLanguages;

        #endregion

        #region ctors

        /// <summary>
        /// The constructor is private; the language list stays empty until LoadLanguagesAsync has
        /// run.
        /// </summary>
        public static LanguagesService Create(ITranslations translations)
        {
            return new LanguagesService(translations);
        }

        private LanguagesService(ITranslations translations)
        {
            _translations = translations;
            _languages = new ObservableCollection<ILanguage>();
            // Wraps the same collection, so consumers see every later change without being able to
            // modify it.
            _readOnlyLanguages = new ReadOnlyObservableCollection<ILanguage>(_languages);
            _indexers = new Dictionary<string, int>();
            _stringGroups = new StringGroups();
            _invariantStringGroups = new StringGroups();
        }

        #endregion

        /// <summary>
        /// All available languages
        /// </summary>
        public ReadOnlyObservableCollection<ILanguage> Languages => _readOnlyLanguages;

        /// <summary>
        /// Loads all languages
        /// </summary>
        private void LoadLanguages()
        {
            try
            {
                // The list and map are cleared before refilling so that a reload does not
                // duplicate entries.
                _languages.Clear();
                _indexers.Clear();
                _translations.AddLanguagesTo(_languages);
                for (var i = 0; i < Languages.Count; ++i)
                {
                    var language = Languages[i];
                    if (language.IsPrimary)
                        _primaryLanguage = OptionExtensions.Some(language.Localizable);
                    // A repeated key makes Add throw, and the catch below wraps that failure.
                    _indexers.Add(language.Localizable, i);
                }
            }
            catch (Exception e)
            {
                // Every failure during loading, including one from AddLanguagesTo, surfaces as
                // this exception type.
                throw new LanguageCanNotBeLoadException(e);
            }
        }

        public Task LoadLanguagesAsync()
        {
            // Runs on a thread-pool thread, so the collection's change events are raised on that
            // thread.
            return Task.Factory.StartNew(LoadLanguages);
        }

        public ILanguage GetLanguage(string localizable)
        {
            // Single throws when no entry matches or when more than one does; matching ignores
            // case, so "EN" finds "en".
            return Languages.Single(l => l.Localizable.Equals(localizable, StringComparison.CurrentCultureIgnoreCase));
        }

        public ILanguage GetPrimaryLanguage()
        {
            // The default definition is fetched on every call, even when a primary key is already
            // known.
            var primaryLanguage = _primaryLanguage.ValueOr(_translations.GetDefaultLanguageDefinition());
            return GetLanguage(primaryLanguage);
        }

        public string GetCurrentLanguageLocalizable()
        {
            return GetCurrentLanguage().Localizable;
        }

        public ILanguage GetCurrentLanguage()
        {
            // The method-group form makes the primary-language lookup run only when no current key
            // is stored.
            return _currentLanguage.Map(GetLanguage).ValueOr(GetPrimaryLanguage);
        }

        public Task SetCurrentLanguageAsync(ILanguage language)
        {
            // The key is read inside the task, so a null language faults the returned task instead
            // of throwing here.
            return Task.Factory.StartNew(() => SetCurrentLanguage(language.Localizable));
        }

        public Task SetCurrentLanguageAsync(string localizable)
        {
            return Task.Factory.StartNew(() => SetCurrentLanguage(localizable));
        }

        public void SetCurrentLanguage(ILanguage language)
        {
            SetCurrentLanguage(language.Localizable);
        }

        public void SetCurrentLanguage(string localizable)
        {
            // Unmarking comes first, so setting the same key again still leaves that entry
            // selected.
            _currentLanguage.MatchSome(MarkAsNotSelected);

            // An unknown key throws here, after the previous entry was unmarked and before the
            // stored key changes.
            MarkAsSelected(localizable);
            _currentLanguage = localizable.Some();
            UpdateLabels(localizable, _translations);
            // ITranslations is told last, after both label objects already hold the new text.
            _translations.SetLanguage(localizable);
        }

        /// <summary>
        /// The cast throws when the matching entry is not a Language instance.
        /// </summary>
        private void MarkAsSelected(string localizable)
        {
            ((Language)GetLanguage(localizable)).IsSelected = true;
        }

        private void MarkAsNotSelected(string localizable)
        {
            ((Language)GetLanguage(localizable)).IsSelected = false;
        }

        private void UpdateLabels(string localizable, ITranslations translations)
        {
            // Only public properties of StringGroups whose type derives from StringGroupBase are
            // treated as groups.
            foreach (var propInfo in _stringGroups.GetType().GetTypeInfo().GetProperties().Where(p => typeof(StringGroupBase).IsAssignableFrom(p.PropertyType)))
            {
                // For example, a property of type StringGroup_Menu gives the group name "Menu" for
                // translation lookup.
                var stringGroupName = propInfo.PropertyType.Name.Replace("StringGroup_", "");

                foreach (var stringProp in propInfo.PropertyType.GetProperties().Where(p => p.PropertyType == typeof(string)))
                {
                    // First throws for a string property without DefaultValueAttribute; a
                    // non-string default becomes null.
                    var invariantValue = ((System.ComponentModel.DefaultValueAttribute)stringProp.GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute)).First())
                        .Value as string;

                    // The invariant copy is rewritten from the attributes on every language
                    // change.
                    stringProp.SetValue(propInfo.GetValue(_invariantStringGroups), invariantValue);

                    var translatedLabel = translations.FindTranslationFor(stringGroupName, stringProp.Name, localizable);
                    // When no translation is found, the label falls back to its invariant text.
                    stringProp.SetValue(propInfo.GetValue(_stringGroups), translatedLabel.ValueOr(invariantValue));
                }
            }
        }

        /// <summary>
        /// Exposed as object, so callers reach the label properties only through reflection or
        /// dynamic binding.
        /// </summary>
        public object StringGroups
        {
            get { return _stringGroups; }
        }

        public object InvariantStringGroups
        {
            get { return _invariantStringGroups; }
        }

        private ObservableCollection<ILanguage> Clone(IEnumerable<ILanguage> observableCollection)
        {
            return new ObservableCollection<ILanguage>(new List<ILanguage>(observableCollection));
        }
    }
}
