/*
 * Defines a command that reads a single field of an electronic product and broadcasts the result.
 * The parameter's ID string carries two numbers separated by a semicolon: the product ID and a
 * field ID. Both numbers, together with the parameter's own IDField, go to the product actions'
 * GetElectronicProductField. The returned result is wrapped in an ElectronicProductGetFieldMessage
 * and handed to MessageManager.Process.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.GetFieldResults;
using Messages.ElectronicProducts.ElectronicProducts;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdGetElectronicProductField : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdGetElectronicProductField()
        {
            this._CanExecuteMethod = OnCanExecute;
            this._ExecuteMethod = OnExecute;
        }
        #endregion

        #region "Public methods"
        public bool OnCanExecute(object parameter)
        {
            // A hard cast to the concrete parameter class: null passes through as null and gives
            // false, but another type throws InvalidCastException.
            ICmdParamsGetEntityField Values = (CmdParamsGetEntityField)parameter;

            if (Values == null) return false;
            // Only an empty ID is rejected. OnExecute still needs a semicolon with an integer on
            // each side.
            if (Values.ID == string.Empty) return false;
            if (Values.IDField <= 0) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            ICmdParamsGetEntityField Values = (CmdParamsGetEntityField)parameter;

            // Globals
            IActionManager ClassFactoryMethods;

            // Instances
            ClassFactoryMethods = IoCContainer.IoC.Resolve<IActionManager>();

            // For example, ID "12;3" gives Index 2, IDElectronicProduct 12 and IDField 3. Without
            // a semicolon, IndexOf returns -1 and Substring throws. Non-numeric parts make
            // int.Parse throw FormatException.
            int Index = Values.ID.IndexOf(";");
            int IDElectronicProduct = int.Parse(Values.ID.Substring(0, Index));
            int IDField = int.Parse(Values.ID.Substring(Index + 1, Values.ID.Length - (Index + 1)));

            // Process command action
            IGetASIC2ElectronicProductFieldResult GetASIC2ElectronicProductFieldResult = ClassFactoryMethods.ElectronicProductActions.GetElectronicProductField(IDElectronicProduct, IDField, Values.IDField);
            MessageManager.Process(new ElectronicProductGetFieldMessage(GetASIC2ElectronicProductFieldResult));

            ElapseTime();
        }
        #endregion

        #region "Private methods"
        private void ElapseTime()
        {
            for (long i = 0; i <= 99999999; i++)
            {
            }
        }
        #endregion
    }
}
