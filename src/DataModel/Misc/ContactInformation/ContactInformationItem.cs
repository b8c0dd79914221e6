/*
 * Represents one contact entry with a type, a value, an optional prefix code and a GUID string. A
 * CustomType entry carries its own name, and any other type takes its name from Type through
 * ContactInfoTypeConversions. The constructors that take a name always create CustomType; those
 * that take a type store it as given, and the four-argument one rejects CustomType. Clone chooses
 * a constructor by type, so MainPhone, Mobil and Fax keep their prefix code and the other types
 * lose it.
 */
using CustomExceptions.Entities.Misc.ContactInformation;
using Interfaces.Entities.Misc.ContactInformation;
using Types.Entities.Misc;
using Utilities;

namespace DataModel.Misc.ContactInformation
{
    public class ContactInformationItem : PropertyChangedNotifierSource, IContactInformationItem
    {
        #region Constructors

        /// <summary>
        /// CustomType is accepted here, and Name then stays an empty string.
        /// </summary>
        public ContactInformationItem(ContactInformationItemType type, string value)
        {
            _Type = type;
            _Value = value;
        }

        public ContactInformationItem(ContactInformationItemType type, string value, string guid)
        {
            _Type = type;
            _Value = value;
            _Guid = guid;
        }

        /// <summary>
        /// Throws for CustomType because this constructor cannot take a name; the exception
        /// receives null as its argument.
        /// </summary>
        public ContactInformationItem(ContactInformationItemType type, string value, string prefixCode, string guid)
        {
            if (type == ContactInformationItemType.CustomType)
            {
                throw new ContactInformationItemNameNotSpecifiedForCustomTypeException(null);
            }
            _Type = type;
            _Value = value;
            _PrefixCode = prefixCode;
            _Guid = guid;
        }

        public ContactInformationItem(string name, string value)
        {
            _Type = ContactInformationItemType.CustomType;
            _Name = name;
            _Value = value;
        }

        public ContactInformationItem(string name, string value, string guid)
        {
            _Type = ContactInformationItemType.CustomType;
            _Name = name;
            _Value = value;
            _Guid = guid;
        }

        #endregion
        #region Members

        /// <summary>
        /// The strings default to "", so unset values read as empty rather than null.
        /// </summary>
        private ContactInformationItemType _Type;
        private string _Name = "";
        private string _Value = "";
        private string _PrefixCode = "";
        private string _Guid = "";

        #endregion
        #region Properties

        /// <summary>
        /// Also raises Name, because for non-custom types the name is derived from Type. Switching
        /// to CustomType makes Name return _Name, which holds whatever was stored before, or "".
        /// </summary>
        public ContactInformationItemType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                Changed("Type");
                Changed("Name");
            }
        }

        public string Name
        {
            get
            {
                // Computed on every read from the current Type.
                if (Type != ContactInformationItemType.CustomType)
                {
                    return Conversions.Entities.Misc.ContactInfoTypeConversions.ContactInfoTypeToString(Type);
                }
                return _Name;
            }
            set
            {
                // Ignored for non-custom types, so assigning a name to a MainPhone entry leaves
                // Name unchanged and raises nothing.
                if (Type == ContactInformationItemType.CustomType)
                {
                    _Name = value;
                    Changed("Name");
                }
            }
        }

        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                Changed("Value");
            }
        }

        public string PrefixCode
        {
            get { return _PrefixCode; }
            set { _PrefixCode = value;
                Changed("PrefixCode");
            }
        }
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value;
                Changed("Guid");
            }
        }

        #endregion
        #region Methods

        public IContactInformationItem Clone()
        {
            IContactInformationItem item;
            if (Type == ContactInformationItemType.CustomType)
            {
                // Custom entries keep their name, value and GUID; the prefix code is not carried
                // over.
                item = new ContactInformationItem(Name, Value,Guid);
                item.Name = Name;
                return item;
            }
            // Example: a Fax entry keeps its prefix code. Any other non-custom type uses the
            // three-argument constructor, so the clone's PrefixCode is "".
            if (Type == ContactInformationItemType.MainPhone || Type == ContactInformationItemType.Mobil || Type == ContactInformationItemType.Fax)
            {
                item = new ContactInformationItem(Type, Value,PrefixCode, Guid);
            }
            else
            {
                item = new ContactInformationItem(Type, Value, Guid);
            }
            item.Name = Name;
            return item;
        }

        #endregion
    }
}
