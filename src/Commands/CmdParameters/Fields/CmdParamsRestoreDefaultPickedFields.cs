/*
 * Gathers what a restore-default-picked-fields command needs: an installation ID, a user ID, the
 * data-model field collection and the restriction criteria for fields. It can be filled through
 * the four-argument constructor or built empty and set property by property; either way the values
 * end up in the same fields. No argument is validated.
 */
using Types.Services.Customization.Fields;
using Interfaces.UI.Restrictions;

namespace Commands.CmdParameters.Fields
{
    public class CmdParamsRestoreDefaultPickedFields
    {
        /// <summary>
        /// With this constructor both IDs stay 0 and both references stay null until the properties
        /// are set.
        /// </summary>
        public CmdParamsRestoreDefaultPickedFields() { }

        public CmdParamsRestoreDefaultPickedFields(int idInstallation, int idUser, DataModelFieldCollection collection, IUIRestrictionCriteria fieldRestrictionCriteria)
        {
            _IDInstallation = idInstallation;
            _IDUser = idUser;
            _Collection = collection;
            _FieldRestrictionCriteria = fieldRestrictionCriteria;
        }

        #region Members

        private int _IDInstallation;
        private int _IDUser;
        /// <summary>
        /// Holds the caller's collection reference itself, so later changes to that collection show
        /// through this property.
        /// </summary>
        private DataModelFieldCollection _Collection;
        private IUIRestrictionCriteria _FieldRestrictionCriteria;

        #endregion


        #region Properties

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
            set
            {
                _IDInstallation = value;
            }
        }

        public int IDUser
        {
            get
            {
                return _IDUser;
            }
            set
            {
                _IDUser = value;
            }
        }

        public DataModelFieldCollection Collection
        {
            get { return _Collection; }
            set { _Collection = value; }
        }

        public IUIRestrictionCriteria FieldRestrictionCriteria
        {
            get
            {
                return _FieldRestrictionCriteria;
            }
            set
            {
                _FieldRestrictionCriteria = value;
            }
        }

        #endregion
    }
}
