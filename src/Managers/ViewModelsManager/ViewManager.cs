using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Entities.Maintenance;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Dialogs;
using Messages.ViewManager.ProgressBar;
using MessagesManager.Messages.ViewManager;
using MessagesManager.Messages.ViewManager.DateTimePicker;
using MessagesManager.Messages.ViewManager.FixedReports;
using ParametersManager.Parameters.DateTimePicker;
using ParametersManager.Parameters.Dialogs;
using ParametersManager.Parameters.FixedReports;
using Types.UI;
using Types.Views;

namespace Managers.ViewModelsManager
{
    /// <summary>
    /// Registers the views that the IoC configuration names, through the registerer that the
    /// class factory hands out on the first registration. From its creation it opens the view
    /// that an open view, dialog, date/time picker or fixed report message asks for, modally, with the message's
    /// data in the parameter manager for its view model; the progress bar view is shown
    /// modelessly, while its tasks run. It closes the open views of the type that a close view
    /// message names.
    /// </summary>
    public class ViewManager : IViewManager
    {
        private readonly IClassFactory _ClassFactory;
        private IViewRegisterer _ViewRegisterer;
        private readonly List<object> _OpenViews = new List<object>();

        public ViewManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            IMessageManager messageManager = classFactory.Managers.MessageManager();
            messageManager.Subscribe<OpenViewMessage>(message => Open(message.ViewType));
            messageManager.Subscribe<CloseViewMessage>(OnCloseView);
            messageManager.Subscribe<ShowMessageDialogViewMessage>(OnShowMessageDialog);
            messageManager.Subscribe<ShowConfirmOperationDialogViewMessage>(OnShowConfirmOperationDialog);
            messageManager.Subscribe<ShowEditConflictDialogViewMessage>(OnShowEditConflictDialog);
            messageManager.Subscribe<ShowFixedReportMessage>(OnShowFixedReport);
            messageManager.Subscribe<ShowDateTimePickerMessage>(message => ShowPicker(DateTimePickerType.DateTimePicker, message.DateTime, message.ID, ViewType.DateTimeCard));
            messageManager.Subscribe<ShowDatePickerMessage>(message => ShowPicker(DateTimePickerType.DatePicker, message.DateTime, message.ID, ViewType.DateTimeCard));
            messageManager.Subscribe<ShowTimePickerMessage>(message => ShowPicker(DateTimePickerType.TimePicker, message.DateTime, message.ID, ViewType.TimeCard));
            messageManager.Subscribe<ShowIndeterministicProgressBarViewMessage>(message => ShowProgressBar());
            messageManager.Subscribe<HideIndeterministicProgressBarViewMessage>(message => OnCloseView(new CloseViewMessage(ViewType.IndeterministicProgressBar)));
            messageManager.Subscribe<CheckMaintenanceMessage>(OnCheckMaintenance);
        }

        private IViewRegisterer ViewRegisterer =>
            _ViewRegisterer ?? (_ViewRegisterer = _ClassFactory.General.Registerers.GenerateViewRegisterer());

        public void RegisterView<TView>()
        {
            ViewRegisterer.RegisterView<TView>();
        }

        public void RegisterView(Type type)
        {
            ViewRegisterer.RegisterView(type);
        }

        /// <summary>
        /// The view counts as open until its modal show returns, that is until it is closed.
        /// </summary>
        private void Open(ViewType viewType)
        {
            object view = _ClassFactory.Views.Generate(viewType);
            _OpenViews.Add(view);
            _ClassFactory.Views.ShowDialog(view);
            _OpenViews.Remove(view);
        }

        /// <summary>
        /// A view's name starts with the signature of its type, whatever id follows it.
        /// </summary>
        private void OnCloseView(CloseViewMessage message)
        {
            string signature = _ClassFactory.Views.GetSignature(message.ViewType);
            foreach (object view in _OpenViews.Where(v => _ClassFactory.Views.GetSignature(v).StartsWith(signature)).ToList())
            {
                _ClassFactory.Views.Close(view);
                _OpenViews.Remove(view);
            }
        }

        private void OnShowMessageDialog(ShowMessageDialogViewMessage message)
        {
            _ClassFactory.Managers.ParameterManager().AddParameter(new MessageDialogParameter(message.MessageType, message.Caption, message.Text, message.Buttons));
            Open(ViewType.MessageDialog);
        }

        private void OnShowConfirmOperationDialog(ShowConfirmOperationDialogViewMessage message)
        {
            _ClassFactory.Managers.ParameterManager().AddParameter(new ConfirmOperationDialogParameter(message.ConfirmationWord));
            Open(ViewType.ConfirmOperationDialog);
        }

        /// <summary>
        /// The item names the view it is shown in: the simple one or the one with both values.
        /// </summary>
        private void OnShowEditConflictDialog(ShowEditConflictDialogViewMessage message)
        {
            _ClassFactory.Managers.ParameterManager().AddParameter(new EditConflictInformationParameter(message.EditConflictItem));
            Open(message.EditConflictItem.ViewType);
        }

        /// <summary>
        /// A report printed directly is printed, and asks for its viewer to close, while the viewer
        /// is built, before it is shown: that viewer is closed without being shown. A viewer closed
        /// by its window tells its report so, as its close command does, and the report stops
        /// printing.
        /// </summary>
        private void OnShowFixedReport(ShowFixedReportMessage message)
        {
            _ClassFactory.Managers.ParameterManager().AddParameter(new FixedReportParameter(message.Type, message.Parameter, message.PrintDirectly));
            if (message.PrintDirectly is true)
            {
                _ClassFactory.Views.Close(_ClassFactory.Views.Generate(ViewType.ReportViewer));
                return;
            }
            Open(ViewType.ReportViewer);
            _ClassFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.ReportViewer));
        }

        /// <summary>
        /// The date card serves the date and the date and time pickers; the time card the time one.
        /// </summary>
        private void ShowPicker(DateTimePickerType type, DateTime dateTime, string id, ViewType card)
        {
            _ClassFactory.Managers.ParameterManager().AddParameter(new DateTimePickerParameter(type, dateTime, id));
            Open(card);
        }

        /// <summary>
        /// Every new task asks for the progress bar view; one is shown until it is closed.
        /// </summary>
        /// <summary>
        /// The maintenance windows to inform of go to the UI context, where the maintenance list
        /// reads them; the list opens when there is one. A failed check is only logged.
        /// </summary>
        private async void OnCheckMaintenance(CheckMaintenanceMessage message)
        {
            try
            {
                IServiceManager services = _ClassFactory.Managers.ServiceManager();
                List<IMaintenanceItem> items = await services.GetService<IMaintenanceService>().GetMaintenanceWindowsToInformAsync();
                services.GetService<IApplicationContextService>().UI.MaintenanceItemList = items;
                if (items.Count > 0)
                {
                    Open(ViewType.MaintenanceWindow);
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
            }
        }

        private void ShowProgressBar()
        {
            string signature = _ClassFactory.Views.GetSignature(ViewType.IndeterministicProgressBar);
            if (_OpenViews.Any(v => _ClassFactory.Views.GetSignature(v).StartsWith(signature)))
            {
                return;
            }
            object view = _ClassFactory.Views.Generate(ViewType.IndeterministicProgressBar);
            _OpenViews.Add(view);
            _ClassFactory.Views.Show(view);
        }
    }
}
