/*
 * Wraps one IEditConflictItem reference, set by the constructor and read through EditConflictItem.
 */
#region Using
using Interfaces.UI.EditConflict;
using ParametersManager.Parameters.Base;
#endregion

namespace ParametersManager.Parameters.Dialogs
{
    public class EditConflictInformationParameter : BaseParameter
    {

        #region Properties
        public IEditConflictItem EditConflictItem
        {
            get
            {
                return _EditConflictItem;
            }
        }
        private IEditConflictItem _EditConflictItem;

        #endregion

        #region Constructors
        /// <summary>
        /// Stores the reference unchanged, so a null item stays null.
        /// </summary>
        public EditConflictInformationParameter(IEditConflictItem editConflictItem)
        {
            _EditConflictItem = editConflictItem;
        }
        #endregion

        #region Private Helper Functions
        #endregion
    }
}
