/*
 * Bundles what a command needs to create or update a contact-information item and close its card:
 * the item, a UI mode, a save flag and a Guid. Every property is an unchecked get/set pair, so
 * each value is whatever the caller last assigned.
 */
using System;
using Interfaces.Entities.Misc.ContactInformation;
using Types.General;

namespace Commands.CmdParameters.ContactInfo
{
    public class CmdParamsCreateOrUpdateContactInfoAndCloseCard
    {
        #region Properties

        #region Members

        private UIBehaviour _Mode;

        private IContactInformationItem _ContactInfoItem;

        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        private bool _SaveToDB;

        private Guid _Guid;

        #endregion

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public bool SaveToDB
        {
            get
            {
                return _SaveToDB;
            }
            set
            {
                _SaveToDB = value;
            }
        }

        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }

        public IContactInformationItem ContactInfoItem
        {
            get
            {
                return _ContactInfoItem;
            }
            set
            {
                _ContactInfoItem = value;
            }
        }
        #endregion
    }
}
