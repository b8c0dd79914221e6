/*
 * One contact entry of a given ContactInformationItemType with name, value, prefix code and a
 * string Guid, plus Clone; no CopyTo is declared.
 */
using Types.Entities.Misc;

namespace Interfaces.Entities.Misc.ContactInformation
{
    public interface IContactInformationItem
    {
        ContactInformationItemType Type { set; get; }
        string Name { set; get; }
        string Value { set; get; }
        string PrefixCode { set; get; }

        /// <summary>
        /// Relations 1:1 - 1:M regarding internal ContactInformation GUIDs
        /// </summary>  
        string Guid { set; get; }

        IContactInformationItem Clone();
    }
}
