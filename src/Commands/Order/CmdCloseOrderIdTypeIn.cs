/*
 * Command that completes the order id entry. Once a non-empty OrderId is given, it processes an
 * OrderIdEnteredMessage carrying that id, then sends a CloseViewMessage for the OrderIdTypeIn
 * view.
 */
using Commands.Base;
using Messages.Order;
using Commands.CmdParameters.Order;
using MessagesManager.Messages.Dialogs;
using Types.Views;

namespace Commands.Order
{
    public class CmdCloseOrderIdTypeIn : CmdBase
	{
        #region Constructors

        public CmdCloseOrderIdTypeIn()
		{
            _CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion


        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // The as cast turns both a null parameter and one of another type into null, so either
            // disables the command instead of throwing.
            var p = parameter as CmdParamsCloseOrderIdTypeIn;

            if (p == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(p.OrderId))
            {
                return false;
            } 

            return true;
        }

		private void OnExecute(object parameter)
		{
			if (OnCanExecute(parameter) == false)
			{
				return;
			}

			var p = (CmdParamsCloseOrderIdTypeIn)parameter;
			ClassFactory.Managers.MessageManager().Process(new OrderIdEnteredMessage(p.OrderId));
            ClassFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.OrderIdTypeIn));
		}

        #endregion
    }
}
