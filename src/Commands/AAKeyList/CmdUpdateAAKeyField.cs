/*
 * Updates one changed field of an AA key whose ID string packs the key id and the installation id,
 * separated by a semicolon. It runs only when the ID is not empty, the field id is positive and
 * the new value differs from the old one. It then splits the ID and passes both numbers to the AA
 * key actions.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Commands;
using Interfaces.Entities.General;

namespace Commands.AAKeyList
{
    public class CmdUpdateAAKeyField : CmdBase, System.Windows.Input.ICommand
    {
        #region Constructors

        public CmdUpdateAAKeyField()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion

        #region Public Methods

        public bool OnCanExecute(object parameter)
        {
            // A null parameter casts to null and is rejected below, but any other type makes this
            // cast throw.
            ICmdParamsUpdateEntityField param = (CmdParamsUpdateEntityField)(parameter);

            if (param == null) return false;
            if (param.ID == string.Empty) return false;
            if (param.IDField <= 0) return false;
            if (param.NewValue == param.OldValue) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter)) return;

            ICmdParamsUpdateEntityField param = (CmdParamsUpdateEntityField)(parameter);

            // For ID "12;3", posIndex is 2, so id is 12 and idInstallation is 3.
            int posIndex = param.ID.IndexOf(";");

            int id = int.Parse(param.ID.Substring(0, posIndex));
            int idInstallation = int.Parse(param.ID.Substring(posIndex + 1, param.ID.Length - (posIndex + 1)));

            ActionManager.AAKeysActions.SetAAKeyField((IAAKey)param.Entity, id, idInstallation, param.IDField, param.OldValue, param.NewValue);

        }

        #endregion

    }

}
