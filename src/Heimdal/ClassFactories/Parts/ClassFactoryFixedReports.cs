/*
 * Serves fixed reports and drives the PDF viewer that shows them. GenerateFixedReport hands the
 * report type and optional arguments to the IoC container as named parameters, while
 * GenerateReport builds a Telerik report object directly, giving each one a new ReportPrinter. The
 * remaining methods act on a RadPdfViewer passed in as object and cast on every use; several
 * announce the resulting page number by sending a FixedReportPageChangedMessage through the
 * message manager.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.FixedReports;
using IoCContainer;
using System;
using System.Linq;
using Telerik.Reporting;
using Types.FixedReports;
using Interfaces.Services.IO.LanguagesService;
using InternationalPhoneCodes;
using FixedReports.Misc;
using Interfaces.IO;
using Interfaces.Entities.Systems;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.FixedReport;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryFixedReports : ReportBook, IClassFactoryFixedReports
    {
        public IFixedReport GenerateFixedReport(FixedReportType type)
        {
            // nameof(type) yields the string "type", so the container receives the enum value
            // under the name of this method's parameter.
            var parameterList = new IoCParameterData(nameof(type), type);
            return IoC.Resolve<IFixedReport>(parameterList);
        }

        public IFixedReport GenerateFixedReport(FixedReportType type, object parameter, bool printDirectly = false)
        {
            // The array alternates each name with its value: "type", type, "parameter", parameter,
            // "printDirectly", printDirectly.
            var parameterList = new IoCParameterData(new object[] { nameof(type), type, nameof(parameter), parameter, nameof(printDirectly), printDirectly });
            return IoC.Resolve<IFixedReport>(parameterList);
        }

        public Telerik.Reporting.Report GenerateReport(FixedReportType type, object parameter, bool printDirectly = false)
        {
            var classFactory = IoC.Resolve<IClassFactory>();
            // The printer is built on every call before the switch, so it is built even when the
            // type has no case and null is returned.
            var reportPrinter = CreateReportPrinter(classFactory);

            switch (type)
            {
                case FixedReportType.PINPUKListReceipt:
                    return new FixedReports.Reports.PINPUKListReceipt(classFactory, reportPrinter);
                case FixedReportType.CustomerActivationCodeReceipt:
                    return new FixedReports.Reports.CustomerActivationCodeReceipt(classFactory, reportPrinter, InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>()));
                case FixedReportType.ResellerActivationCodeReceipt:
                    // parameter is cast without a check, so for this type it must be an
                    // IInstallation; any other object throws InvalidCastException, while null
                    // passes through to the report.
                    return new FixedReports.Reports.ResellerActivationCodeReceipt(classFactory, (Interfaces.Entities.Installation.IInstallation)parameter, reportPrinter, InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>()), printDirectly);
                case FixedReportType.PINCodesReceipt:
                    return new FixedReports.Reports.PINCodesReceipt(classFactory, (ISystemIDCard)parameter, reportPrinter);
                case FixedReportType.CKeyPINPUKListReceipt:
                    return new FixedReports.Reports.CKeyPINPUKListReceipt(classFactory, reportPrinter);
                case FixedReportType.LockchartReport:
                    // Only this report reads live data, through CreateGenerator; it also gets the
                    // message manager and a printer dialog resolved from the container.
                    return new FixedReports.Reports.LockchartReport(CreateGenerator(classFactory), reportPrinter, classFactory.Managers.MessageManager(), IoC.Resolve<Interfaces.IO.IPrinterDialog>());
                default:
                    // For a reference return type, default is null, so an unhandled type gives
                    // callers null rather than an exception.
                    return default;
            }
        }

        /// <summary>
        /// Reads the active system and current installation from the application context service,
        /// and takes each of the three dispatchers from a separate GenerateTransceiver call; a null
        /// ActiveSystem or CurrentInstallation makes the constructor call throw
        /// NullReferenceException.
        /// </summary>
        private static UIModel.Lockchart.Report.LockchartDataGenerator CreateGenerator(IClassFactory classFactory)
        {
            var AppContext = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            var system = AppContext.Systems.OpenedSystems.ActiveSystem;
            var installation = AppContext.Installation.CurrentInstallation;
            var electronicKeyTransceiverDispatcher = classFactory.General.Communications.GenerateTransceiver().ElectronicKeysDispatcher;
            var cylinderTransceiverDispatcher = classFactory.General.Communications.GenerateTransceiver().CylindersDispatcher;
            var keyAccessesTransceiverDispatcher = classFactory.General.Communications.GenerateTransceiver().KeyAccessesDispatcher;
            return new UIModel.Lockchart.Report.LockchartDataGenerator(system.System, installation.Reseller, electronicKeyTransceiverDispatcher, cylinderTransceiverDispatcher, keyAccessesTransceiverDispatcher);
        }

        public void PrintReport(object report, FixedReportType type)
        {
            var classFactory = IoC.Resolve<IClassFactory>();
            classFactory.Managers.MessageManager().Send<FixedReportPrintMessage>(new FixedReportPrintMessage(type));
        }

        public void OnRadPDFPageUp(object pdfViewer)
        {
            var classFactory = IoC.Resolve<IClassFactory>();

            // Acts only when the document has more than one page and the viewer is past page 1, so
            // on page 1 nothing moves and no message is sent.
            if ((((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).Document.Pages.Count() > 1) && (((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).CurrentPageNumber > 1))
            {
                ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).PageUp();
                // The message text is the page number read after PageUp returns, minus one; a
                // reading of 3 sends "2".
                classFactory.Managers.MessageManager().Send<FixedReportPageChangedMessage>(new FixedReportPageChangedMessage((((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).CurrentPageNumber - 1).ToString()));
            }
        }

        public void OnRadPDFPageDown(object pdfViewer)
        {
            var classFactory = IoC.Resolve<IClassFactory>();

            // Acts only with at least two pages and a current page below the last, so on page 4 of
            // a 4-page document nothing happens.
            if ((((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).Document.Pages.Count() > 1) && (((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).CurrentPageNumber < ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).Document.Pages.Count()))
            {
                ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).PageDown();
                // The number read after PageDown, plus one, is sent as text, so a reading of 2
                // sends "3".
                classFactory.Managers.MessageManager().Send<FixedReportPageChangedMessage>(new FixedReportPageChangedMessage((((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).CurrentPageNumber + 1).ToString()));
            }
        }

        public void OnRadPDFFirstPage(object pdfViewer)
        {
            // Any exception, including a failed cast of pdfViewer, is swallowed and nothing
            // happens; no page message is sent on this path.
            try
            {
                ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).GoToPage(1);
            }
            catch
            {
            }
        }

        public void OnRadPDFLastPage(object pdfViewer)
        {
            // Jumps to the page equal to the page count; any exception, such as one from a null
            // Document, is swallowed.
            try
            {
                ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).GoToPage(((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).Document.Pages.Count());
            }
            catch
            {
            }
        }

        public string GetRadPDFCurrentPageNumber(object pdfViewer)
        {
            try
            {
                var result = ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).CurrentPageNumber;
                return result.ToString();
            }
            catch
            {
                // Any failure, such as an object that is not a RadPdfViewer, yields an empty
                // string instead of a number.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns true only when the jump succeeds. Non-numeric or null text returns false.
        /// There is no lower bound check, so a value such as "0"
        /// reaches GoToPage and returns false only if GoToPage throws.
        /// </summary>
        public bool OnKeyDownHandler(object pdfViewer, object selectedPage)
        {
            // With 5 pages, "7" fails the upper bound and returns false without calling GoToPage,
            // while "3" passes; the cast to String sits outside the try, so a non-string object
            // throws InvalidCastException instead of returning false.
            if ((((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).Document.Pages.Count() >= 1) && int.TryParse((String)selectedPage, out int pageNumber) && (pageNumber <= ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).Document.Pages.Count()))
            {
                try
                {
                    ((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).GoToPage(int.Parse((String)selectedPage));
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public void OnCurrentPageChanged(object pdfViewer)
        {
            var classFactory = IoC.Resolve<IClassFactory>();
            // This path sends CurrentPageNumber as read, with no adjustment.
            classFactory.Managers.MessageManager().Send<FixedReportPageChangedMessage>(new FixedReportPageChangedMessage(((Telerik.Windows.Controls.RadPdfViewer)pdfViewer).CurrentPageNumber.ToString()));
        }

        private ReportPrinter CreateReportPrinter(IClassFactory classFactory)
        {
            var currentLanguageProvider = IoC.Resolve<IClassFactory>().Managers.ServiceManager().GetService<ILanguagesService>();

            return new ReportPrinter(
                new FileReportOutput(classFactory),
                new ReportProcessorFactory(),
                new InstanceReportSourceFactory(currentLanguageProvider));
        }
    }
}
