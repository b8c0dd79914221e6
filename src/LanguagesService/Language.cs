/*
 * Holds the descriptive data for one available language: its lookup key, display names, file name,
 * primary and selected flags, and flag image. Instances are plain mutable holders. Each setter
 * stores a new value only when it differs from the current one, and no change notification is
 * raised.
 */
using System.Windows.Media.Imaging;
using Interfaces.Services.IO.LanguagesService;

namespace LanguagesService
{
    public class Language : ILanguage
    {
        /// <summary>
        /// Lookup key: LanguagesService matches it ignoring case under the current culture and uses
        /// it as the key of its position map.
        /// </summary>
        private string _Localizable;
        private string _Name;
        private string _LocalizedName;
        private string _Filename;
        /// <summary>
        /// During loading, LanguagesService records the key of the last entry with this flag set as
        /// the primary language.
        /// </summary>
        private bool _IsPrimary;
        /// <summary>
        /// LanguagesService toggles this flag by casting the entry to Language, so entries it
        /// manages must be of this concrete type.
        /// </summary>
        private bool _IsSelected;
        private BitmapImage _ImageFlag;

        /// <summary>
        /// Leaves every string and the image null and both flags false.
        /// </summary>
        public Language()
        {
        }
        
        /// <summary>
        /// The parameters are given as localizable key first, then name, while the fields are
        /// assigned name first; the order of assignment has no effect.
        /// </summary>
        public Language(string localizable, string name, string localizedName, string filename, bool isPrimary, bool isSelected, BitmapImage imageFlag)
        {
            _Name = name;
            _Localizable = localizable;
            _LocalizedName = localizedName;
            _Filename = filename;
            _IsPrimary = isPrimary;
            _IsSelected = isSelected;
            _ImageFlag = imageFlag;
        }

        /// <summary>
        /// Name of the language
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                }
            }
        }

        /// <summary>
        /// Localizable name of the language
        /// </summary>
        public string Localizable
        {
            get { return _Localizable; }
            set
            {
                if (_Localizable != value)
                {
                    _Localizable = value;
                }
            }
        }

        /// <summary>
        /// Localized name of the language
        /// </summary>
        public string LocalizedName
        {
            get { return _LocalizedName; }
            set
            {
                if (_LocalizedName != value)
                {
                    _LocalizedName = value;
                }
            }
        }

        /// <summary>
        /// Filename of the language
        /// </summary>
        public string Filename
        {
            get { return _Filename; }
            set
            {
                if (_Filename != value)
                {
                    _Filename = value;
                }
            }
        }

        /// <summary>
        /// Determines whether the language is the primary language 
        /// </summary>
        public bool IsPrimary
        {
            get { return _IsPrimary; }
            set
            {
                if (_IsPrimary != value)
                {
                    _IsPrimary = value;
                }
            }
        }

        /// <summary>
        /// Determines whether the language is selected
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                }
            }
        }

        /// <summary>
        /// Determines the flag image
        /// </summary>
        public BitmapImage ImageFlag
        {
            get { return _ImageFlag; }
            set
            {
                // The image is compared by identity, not content, so a different BitmapImage of
                // the same picture still replaces the stored one.
                if (!ReferenceEquals(_ImageFlag, value))
                {
                    _ImageFlag = value;
                }
            }
        }
    }
}
