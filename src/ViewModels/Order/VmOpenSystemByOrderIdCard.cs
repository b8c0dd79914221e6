/*
 * View model for a card where an order ID is typed in. It exposes a command that closes this view
 * and a command that closes the order-ID entry, each paired with a read-only parameter object that
 * the view binds to. The typed ID is stored in the parameter object of the order-ID command rather
 * than in a field of its own.
 */
using Commands.CmdParameters.Order;
using Commands.CmdParameters.General;
using Commands.Order;
using Commands.Dialogs;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Order
{
    public class VmOpenSystemByOrderIdCard : VMLanguage
    {
        #region Properties

        public string OrderId
        {
            get => CmdParamsCloseOrderIdTypeIn.OrderId;
            set
            {
                CmdParamsCloseOrderIdTypeIn.OrderId = value;
                // Refresh runs after the ID is stored in the parameters, so the command sees the
                // new value before the change notification goes out.
                CmdCloseOrderIdTypeIn.Refresh();
                Changed(nameof(OrderId));
            }
        }

        public CmdCloseView CmdCloseView { get; } = new CmdCloseView();

        public CmdParamsCloseOrderIdTypeIn CmdParamsCloseOrderIdTypeIn { get; } = new CmdParamsCloseOrderIdTypeIn();
        public CmdCloseOrderIdTypeIn CmdCloseOrderIdTypeIn { get; } = new CmdCloseOrderIdTypeIn();

         /// <summary>
         /// The close-view parameters are fixed to this card's view type when the view model is
         /// created.
         /// </summary>
         public  CmdParamsCloseView CmdParamsCloseView { get; } = new CmdParamsCloseView { ViewType = ViewType.OpenSystemByOrderIdCard };
        #endregion
    }
}
