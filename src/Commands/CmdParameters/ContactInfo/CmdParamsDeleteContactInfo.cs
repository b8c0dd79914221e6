/*
 * Carries a contact-information item and a Guid to a delete command, plus a generic accessor that
 * returns the item as any type.
 */
using System;
using Interfaces.Entities.Misc.ContactInformation;

namespace Commands.CmdParameters.ContactInfo
{
    public class CmdParamsDeleteContactInfo
    {
        #region Properties

        #region Members

        private IContactInformationItem _ContactInfoItem;

        private Guid _Guid;

        #endregion

        #endregion

        #region Properties

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public IContactInformationItem ContactInfoItem
        {
            get { return _ContactInfoItem; }
            set { _ContactInfoItem = value; }
        }

        /// <summary>
        /// Casting through object lets any T compile; an item that is not a T throws
        /// InvalidCastException at run time.
        /// </summary>
        public T GetContactInfo<T>()
        {
            return (T)(object)(_ContactInfoItem);
        }
        #endregion
    }
}
