using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Commands;
using ExceptionUtils;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Programming;
using Types.Views;
using Types.Wipe;
using ViewModels.Base;

namespace ViewModels.WipeCenter
{
    /// <summary>
    /// The wiping card of a key or a cylinder: the element in the programming device is wiped
    /// through the wipe elements service, and the card closes once the wipe has ended.
    /// </summary>
    public class VMSimpleWipeCard : VMBase
    {
        private readonly IClassFactory _classFactory;

        public VMSimpleWipeCard(IClassFactory classFactory, IParameterManager parameterManager)
        {
            _classFactory = classFactory;
            if (parameterManager.ExistsParameter<IsProgrammingOrWipeParameter>())
            {
                IsWipe = parameterManager.GetParameter<IsProgrammingOrWipeParameter>().IsWipe;
            }

            if (parameterManager.ExistsParameter<WipeElementTypeParameter>())
            {
                ElementType = parameterManager.GetParameter<WipeElementTypeParameter>().ElementType;
            }

            CmdWipe = RelayCommand.CreateFromAsync(_ => IsWipe, _ => WipeAsync());
        }

        public bool IsWipe { get; }

        public WipeElementType ElementType { get; }

        public ICommand CmdWipe { get; }

        /// <summary>
        /// A failed wipe is logged and shown before the card closes.
        /// </summary>
        private async Task WipeAsync()
        {
            try
            {
                await _classFactory.Managers.ServiceManager().GetService<IWipeElementsService>().WipeElementAsync(ElementType);
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
            }

            _classFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.SimpleWipingCard));
        }
    }
}
