/*
 * Carries one field update for an entity: its string ID, the field number, the old and new values,
 * the record version, the entity object itself and optional user-right and installation-right
 * items. Every property is a plain get/set pair, so any combination may be set or left at its
 * default. The old and new values are typed as object and can hold any type, with value types
 * boxed.
 */
using Interfaces.Commands;
using Interfaces.Entities.AdminTool;
using Interfaces.Services.Users;

namespace Commands.CmdParameters.Fields
{
    public class CmdParamsUpdateEntityField : ICmdParamsUpdateEntityField
    {
        #region Properties

        public object Entity
        {
            get { return _Entity; }
            set { _Entity = value; }
        }
        #endregion

        #region Members

        private string _ID;

        private int _IDField;

        /// <summary>
        /// Left null when not assigned, which a reader cannot tell apart from an explicit null old
        /// value.
        /// </summary>
        private object _OldValue;

        private object _NewValue;

        private IUserRightTreeViewItem _UserRightItemGroup;

        private IInstallationRightsItem _InstallationRightsItem;

        private object _Entity;

        /// <summary>
        /// Defaults to 0 when unset; it is only carried alongside the values, and nothing here
        /// compares it with anything.
        /// </summary>
        private int _RecordVersion;

        #endregion


        #region Properties

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int RecordVersion
        {
            get { return _RecordVersion; }
            set { _RecordVersion = value; }
        }

        public int IDField
        {
            get
            {
                return _IDField;
            }
            set
            {
                _IDField = value;
            }
        }

        public object OldValue
        {
            get
            {
                return _OldValue;
            }
            set
            {
                _OldValue = value;
            }
        }

        public object NewValue
        {
            get
            {
                return _NewValue;
            }
            set
            {
                _NewValue = value;
            }
        }

        public IUserRightTreeViewItem UserRightItemGroup
        {
            get
            {
                return _UserRightItemGroup;
            }
            set
            {
                _UserRightItemGroup = value;
            }
        }

        public IInstallationRightsItem InstallationRightsItem
        {
            get
            {
                return _InstallationRightsItem;
            }
            set
            {
                _InstallationRightsItem = value;
            }
        }
        #endregion
    }
}
