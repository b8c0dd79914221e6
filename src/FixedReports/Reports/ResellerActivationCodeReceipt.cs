/*
 * Builds a one-page A4 receipt with a reseller's name, email, mobile phone and, when allowed, an
 * activation code with a QR code. It then either sends the receipt to a printer picked in a dialog
 * or renders it to a temporary PDF. The constructor builds the designer layout, overwrites the
 * bound values from the installation's reseller in SetStrings, and only then subscribes to the
 * message manager. After that, a matching FixedReportPrintMessage reopens the printer dialog, and
 * a CloseViewMessage unsubscribes both handlers and disposes the instance. All output goes through
 * the injected IReportPrinter.
 */
using FixedReports.Object_Data_Sources;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.FixedReports;
using Interfaces.IO;
using Interfaces.Services;
using Interfaces.Services.Functionality;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.FixedReport;
using Strings;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using Telerik.Reporting;
using Telerik.Reporting.Barcodes;
using Telerik.Reporting.Barcodes.QRCode;
using Telerik.Reporting.Drawing;
using Types.FixedReports;

namespace FixedReports.Reports
{
    /// <summary>
    /// Receipt for the installation's reseller. It fills its fields in code from the installation
    /// rather than through the data source, and lives until a CloseViewMessage disposes it.
    /// </summary>
    public class ResellerActivationCodeReceipt : Telerik.Reporting.Report
    {
        /// <summary>
        /// Supplies the service, message and action managers and the save dialog used by every
        /// method, so it must be non-null before the constructor resolves the rights service.
        /// </summary>
        private readonly IClassFactory _classFactory;
        private readonly IInstallation _installation;
        private readonly IReportPrinter _reportPrinter;
        private readonly IInternationalPhoneCodesService _internationalPhoneCodesService;
        /// <summary>
        /// Fixed for the instance's lifetime; SetStrings uses it to choose between PrintReport and
        /// SaveAsTempPdf.
        /// </summary>
        private readonly bool _printDirectly;
        private readonly IInstallationRightsService _installationRightsService;

        /// <summary>
        /// Set as the report's DataSource, but SetStrings replaces most of the "= Fields..."
        /// expressions with literal values.
        /// </summary>
        private Telerik.Reporting.ObjectDataSource ODSCustomerActivationCodeItem;
        private Telerik.Reporting.GroupHeaderSection labelsGroupHeaderSection;
        private Telerik.Reporting.GroupFooterSection labelsGroupFooterSection;
        private Telerik.Reporting.PageHeaderSection pageHeader;
        private Telerik.Reporting.PageFooterSection pageFooter;
        private Telerik.Reporting.TextBox currentTimeTextBox;
        private Telerik.Reporting.TextBox pageInfoTextBox;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.TextBox appMessagetextBox;
        private Telerik.Reporting.ReportHeaderSection reportHeader;
        private Telerik.Reporting.TextBox titleTextBox;
        private Telerik.Reporting.TextBox activationCodeCaptionTextBox;
        private Telerik.Reporting.TextBox activationCodeDataTextBox;
        private Telerik.Reporting.PictureBox pictureBoxRenvetec;
        private Telerik.Reporting.PictureBox pictureBoxCliq;
        private Telerik.Reporting.PictureBox pictureBoxGooglePlay;
        /// <summary>
        /// This QR barcode and barcodeAppStore encode fixed store links set in InitializeComponent;
        /// nothing in the code changes them at run time.
        /// </summary>
        private Telerik.Reporting.Barcode barcodeGooglePlay;
        private Telerik.Reporting.PictureBox pictureBoxAppStore;
        private Telerik.Reporting.Barcode barcodeAppStore;
        /// <summary>
        /// Its designer value is only a placeholder; SetStrings either replaces it with the
        /// reseller's code or hides it.
        /// </summary>
        private Telerik.Reporting.Barcode activationBarCode;
        private Telerik.Reporting.Panel activationCodePanel;
        private Telerik.Reporting.TextBox getAppTextBox;
        private Telerik.Reporting.TextBox windowsPcTextBox;
        private Telerik.Reporting.TextBox windowsAppUrlTextBox;
        /// <summary>
        /// SetStrings shifts its Y position when the activation block is hidden, so any layout
        /// change here must allow for that 6-pica move.
        /// </summary>
        private Telerik.Reporting.Panel panelFields;
        private Telerik.Reporting.TextBox emailDataTextBox;
        private Telerik.Reporting.TextBox mobilePhoneCaptionTextBox;
        private Telerik.Reporting.TextBox mobilePhoneDataTextBox;
        private Telerik.Reporting.TextBox emailCaptionTextBox;
        private Telerik.Reporting.TextBox nameDataTextBox;
        private Telerik.Reporting.TextBox nameCaptionTextBox;

        public ResellerActivationCodeReceipt(IClassFactory classFactory,
            IInstallation installation,
            IReportPrinter reportPrinter,
            IInternationalPhoneCodesService internationalPhoneCodesService,
            bool printDirectly = false)
        {
            _classFactory = classFactory;
            _installation = installation;
            _reportPrinter = reportPrinter;
            _internationalPhoneCodesService = internationalPhoneCodesService;
            _printDirectly = printDirectly;
            // The rights service must be resolved before SetStrings runs, because SetStrings reads
            // it immediately.
            _installationRightsService = _classFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
            // Must run before SetStrings, which writes to the items created here; any earlier use
            // would dereference null fields.
            InitializeComponent();
            SetStrings();
            // Subscriptions are made after the first print or save, so a print message sent during
            // that step is not handled by this instance.
            SubscribeToMessages();
        }

        /// <summary>
        /// Public, but calling it again would also repeat the print or PDF output at its end.
        /// </summary>
        public void SetStrings()
        {
            // Reseller must be non-null, because both branches and the field assignments below
            // dereference it.
            var reseller = _installation.Reseller;

            // The activation block is filled only when the installation may create CLIQ Go systems
            // and the reseller has a non-blank code; otherwise the whole block is blanked and
            // hidden.
            if (_installationRightsService.System.CanCreateCLIQGoSystems && !string.IsNullOrWhiteSpace(reseller.ActivationCode))
            {
                activationCodeDataTextBox.Value = reseller.ActivationCode;
                appMessagetextBox.Value = StringHelper.StringGroups.StringGroup_ReportViewer.WelcomeMessage;
                activationCodeCaptionTextBox.Value = StringHelper.StringGroups.StringGroup_ReportViewer.ActivationCode;
                // Encoded with the QR encoder at error-correction level H set in
                // InitializeComponent.
                activationBarCode.Value = reseller.ActivationCode;
            }
            else
            {
                activationCodeDataTextBox.Value = string.Empty;
                appMessagetextBox.Value = string.Empty;
                activationCodeCaptionTextBox.Value = string.Empty;
                activationBarCode.Visible = false;
                // Hiding the panel also hides activationCodeDataTextBox, which lives inside it.
                activationCodePanel.Visible = false;
                // With the activation panel hidden, the field panel moves up 6 picas to close the
                // gap, e.g. from 17.48 to 11.48 picas. This runs once per instance, so calling
                // SetStrings again would shift it a further 6 picas.
                panelFields.Location = new PointU(panelFields.Location.X, panelFields.Location.Y - Unit.Pica(6));
            }

            // Localized strings replace the English text set by the designer for the title and
            // each caption.
            titleTextBox.Value = StringHelper.StringGroups.StringGroup_FixedReportsGeneral.ResellerActivationCodeReceipt_Title;
            nameCaptionTextBox.Value = StringHelper.StringGroups.StringGroup_ReportViewer.Name;
            emailCaptionTextBox.Value = StringHelper.StringGroups.StringGroup_ReportViewer.Email;
            mobilePhoneCaptionTextBox.Value = StringHelper.StringGroups.StringGroup_ReportViewer.MobilePhone;

            // A blank mobile phone leaves the text box at its designer binding value.
            if (!string.IsNullOrWhiteSpace(reseller.MobilePhone))
            {
                // The prefix is looked up as an ISO code; when no match comes back the number is
                // shown bare, without a "+country" prefix.
                var internCode = _internationalPhoneCodesService.GetInternationalPhoneCodeByIso(reseller.PrefixPhone);
                // For example, if the service returns country code 44 for the prefix and the phone
                // is "7700 900000", the box shows "+44 7700 900000".
                mobilePhoneDataTextBox.Value = internCode != null ? "+" + internCode.CountryCode + " " + reseller.MobilePhone : reseller.MobilePhone;
            }

            // Unlike the phone, name and email are assigned every time, so a blank value replaces
            // the designer binding rather than leaving it.
            nameDataTextBox.Value = reseller.DisplayName;
            emailDataTextBox.Value = reseller.Email;

            // SetStrings ends by either printing or rendering a temporary PDF, so every caption
            // and value above must be set before this point.
            if (_printDirectly)
            {
                // Runs the printer dialog and then closes the report viewer.
                PrintReport();
            }
            else
            {
                // No dialog is shown on this path and the viewer stays open.
                SaveAsTempPdf();
            }
        }

        private void SubscribeToMessages()
        {
            // The message manager keeps these handlers, so the instance stays reachable until
            // OnCloseView removes them.
            _classFactory.Managers.MessageManager().Subscribe<FixedReportPrintMessage>(OnFixedReportPrint);
            _classFactory.Managers.MessageManager().Subscribe<CloseViewMessage>(OnCloseView);
        }

        /// <summary>
        /// Both handlers are unsubscribed before disposing, so no later message reaches a disposed
        /// report.
        /// </summary>
        private void OnCloseView(CloseViewMessage msg)
        {
            _classFactory.Managers.MessageManager().Unsubscribe<FixedReportPrintMessage>(OnFixedReportPrint);
            _classFactory.Managers.MessageManager().Unsubscribe<CloseViewMessage>(OnCloseView);
            Dispose();
        }

        /// <summary>
        /// Can run any number of times while the view is open; each call reopens the printer
        /// dialog, but unlike PrintReport it does not close the viewer.
        /// </summary>
        private void OnFixedReportPrint(FixedReportPrintMessage msg)
        {
            // Only messages for this report's type are handled; all other report types are
            // ignored.
            if (msg.FixedReportType == FixedReportType.ResellerActivationCodeReceipt)
            {
                PrintOrSaveAsPDF();
            }
        }
        /// <summary>
        /// Reached only from SetStrings when _printDirectly is true.
        /// </summary>
        private void PrintReport()
        {
            PrintOrSaveAsPDF();

            // The report viewer is closed on every path, including a cancelled print dialog or
            // save dialog.
            _classFactory.Managers.ActionManager().FixedReportsActions.CloseReportViewer();
        }

        /// <summary>
        /// Shared by the direct-print path and the print-message handler, so both offer the same
        /// choice of printer or PDF file.
        /// </summary>
        private void PrintOrSaveAsPDF()
        {
            // A null result from the dialog means it was cancelled, and nothing is printed.
            var printerSettings = (PrinterSettings)IoCContainer.IoC.Resolve<IPrinterDialog>().ShowDialog();
            if (printerSettings != null)
            {
                // The "Save as PDF" choice is recognised by comparing the printer name with the
                // localized dialog string, so both must use the same text.
                if (printerSettings.PrinterName == StringHelper.StringGroups.StringGroup_PrintDialog.SaveAsPDF)
                {
                    // A fresh save dialog is made on each call, with an empty first argument and
                    // the PDF filter.
                    var iFileSaveDialog = _classFactory.Dialogs.GenerateSaveDialog();
                    IFile file = iFileSaveDialog.SaveIFileDialog("", StringHelper.StringGroups.StringGroup_FileFilters.PDFFiles);
                    // Cancelling the save dialog yields null and skips writing.
                    if (file != null)
                    {
                        _reportPrinter.PrintToPdf(this, file);
                    }
                }
                else
                {
                    // Passes the dialog's full settings, so the printer and options the user
                    // picked apply.
                    _reportPrinter.PrintOnStandardPrinter(this, printerSettings);
                }
            }
        }

        /// <summary>
        /// Used by SetStrings when _printDirectly is false.
        /// </summary>
        private void SaveAsTempPdf()
        {
            // PrintToPdf is called without a file target here, unlike the save path in
            // PrintReport.
            _reportPrinter.PrintToPdf(this);
        }

        /// <summary>
        /// Builds the layout inside BeginInit/EndInit. The report header holds the title, logos,
        /// activation panel and field panel; the group footer holds the app links and their QR
        /// codes; the page footer shows NOW() and the page number. Also sets A4 paper, 25.4 mm
        /// margins, en-GB culture and pica units, and defines the Title, Caption, Data and PageInfo
        /// style rules that items pick up through StyleName.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ResellerActivationCodeReceipt));
            QRCodeEncoder qrCodeEncoder1 = new QRCodeEncoder();
            QRCodeEncoder qrCodeEncoder2 = new QRCodeEncoder();
            QRCodeEncoder qrCodeEncoder3 = new QRCodeEncoder();
            Group group1 = new Group();
            ReportParameter reportParameter1 = new ReportParameter();
            StyleRule styleRule1 = new StyleRule();
            StyleRule styleRule2 = new StyleRule();
            StyleRule styleRule3 = new StyleRule();
            StyleRule styleRule4 = new StyleRule();
            labelsGroupFooterSection = new GroupFooterSection();
            pictureBoxGooglePlay = new PictureBox();
            barcodeGooglePlay = new Barcode();
            pictureBoxAppStore = new PictureBox();
            barcodeAppStore = new Barcode();
            getAppTextBox = new Telerik.Reporting.TextBox();
            windowsPcTextBox = new Telerik.Reporting.TextBox();
            windowsAppUrlTextBox = new Telerik.Reporting.TextBox();
            labelsGroupHeaderSection = new GroupHeaderSection();
            pageHeader = new PageHeaderSection();
            pageFooter = new PageFooterSection();
            currentTimeTextBox = new Telerik.Reporting.TextBox();
            pageInfoTextBox = new Telerik.Reporting.TextBox();
            detail = new DetailSection();
            appMessagetextBox = new Telerik.Reporting.TextBox();
            reportHeader = new ReportHeaderSection();
            panelFields = new Telerik.Reporting.Panel();
            emailDataTextBox = new Telerik.Reporting.TextBox();
            mobilePhoneCaptionTextBox = new Telerik.Reporting.TextBox();
            mobilePhoneDataTextBox = new Telerik.Reporting.TextBox();
            emailCaptionTextBox = new Telerik.Reporting.TextBox();
            nameDataTextBox = new Telerik.Reporting.TextBox();
            nameCaptionTextBox = new Telerik.Reporting.TextBox();
            titleTextBox = new Telerik.Reporting.TextBox();
            activationCodeCaptionTextBox = new Telerik.Reporting.TextBox();
            pictureBoxRenvetec = new PictureBox();
            pictureBoxCliq = new PictureBox();
            activationCodePanel = new Telerik.Reporting.Panel();
            activationCodeDataTextBox = new Telerik.Reporting.TextBox();
            activationBarCode = new Barcode();
            ODSCustomerActivationCodeItem = new ObjectDataSource();
            ((ISupportInitialize)this).BeginInit();
            // 
            // labelsGroupFooterSection
            // 
            labelsGroupFooterSection.Height = Unit.Cm(4.3);
            labelsGroupFooterSection.Items.AddRange(new ReportItemBase[] { pictureBoxGooglePlay, barcodeGooglePlay, pictureBoxAppStore, barcodeAppStore, getAppTextBox, windowsPcTextBox, windowsAppUrlTextBox });
            labelsGroupFooterSection.Name = "labelsGroupFooterSection";
            labelsGroupFooterSection.Style.BackgroundColor = Color.FromArgb(236, 236, 236);
            labelsGroupFooterSection.Style.Visible = true;
            // 
            // pictureBoxGooglePlay
            // 
            pictureBoxGooglePlay.Location = new PointU(Unit.Pica(3.07), Unit.Pica(2.5));
            pictureBoxGooglePlay.MimeType = "image/png";
            pictureBoxGooglePlay.Name = "pictureBoxGooglePlay";
            pictureBoxGooglePlay.Size = new SizeU(Unit.Pica(7), Unit.Pica(2.13));
            pictureBoxGooglePlay.Sizing = ImageSizeMode.ScaleProportional;
            pictureBoxGooglePlay.Value = resources.GetObject("pictureBoxGooglePlay.Value");
            // 
            // barcodeGooglePlay
            // 
            barcodeGooglePlay.Encoder = qrCodeEncoder1;
            barcodeGooglePlay.Location = new PointU(Unit.Pica(4.7), Unit.Pica(5));
            barcodeGooglePlay.Name = "barcodeGooglePlay";
            barcodeGooglePlay.Size = new SizeU(Unit.Pica(3.8), Unit.Pica(3.8));
            barcodeGooglePlay.Value = "https://play.google.com/store/apps/details?id=com.example.mobileapp";
            // 
            // pictureBoxAppStore
            // 
            pictureBoxAppStore.Location = new PointU(Unit.Pica(14.88), Unit.Pica(2.5));
            pictureBoxAppStore.MimeType = "image/png";
            pictureBoxAppStore.Name = "pictureBoxAppStore";
            pictureBoxAppStore.Size = new SizeU(Unit.Pica(6.3), Unit.Pica(2.13));
            pictureBoxAppStore.Sizing = ImageSizeMode.ScaleProportional;
            pictureBoxAppStore.Value = resources.GetObject("pictureBoxAppStore.Value");
            // 
            // barcodeAppStore
            // 
            qrCodeEncoder2.ErrorCorrectionLevel = ErrorCorrectionLevel.H;
            barcodeAppStore.Encoder = qrCodeEncoder2;
            barcodeAppStore.Location = new PointU(Unit.Pica(16.06), Unit.Pica(5));
            barcodeAppStore.Name = "barcodeAppStore";
            barcodeAppStore.Size = new SizeU(Unit.Pica(3.8), Unit.Pica(3.8));
            barcodeAppStore.Value = "https://apps.apple.com/app/example-mobile-app/id000000000";
            // 
            // getAppTextBox
            // 
            getAppTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("getAppTextBox.Bindings")));
            getAppTextBox.Location = new PointU(Unit.Pica(0.5), Unit.Pica(0.5));
            getAppTextBox.Name = "getAppTextBox";
            getAppTextBox.Size = new SizeU(Unit.Pica(7.09), Unit.Pica(1.42));
            getAppTextBox.Style.Font.Bold = true;
            getAppTextBox.Style.Font.Name = "Verdana";
            getAppTextBox.Style.Font.Size = Unit.Point(8);
            getAppTextBox.Style.VerticalAlign = VerticalAlign.Middle;
            getAppTextBox.Value = "Get the app:";
            // 
            // windowsPcTextBox
            // 
            windowsPcTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("windowsPcTextBox.Bindings")));
            windowsPcTextBox.Location = new PointU(Unit.Pica(26.15), Unit.Pica(3));
            windowsPcTextBox.Name = "windowsPcTextBox";
            windowsPcTextBox.Size = new SizeU(Unit.Pica(7.09), Unit.Pica(1.42));
            windowsPcTextBox.Style.Font.Bold = true;
            windowsPcTextBox.Style.Font.Name = "Verdana";
            windowsPcTextBox.Style.Font.Size = Unit.Point(9);
            windowsPcTextBox.Style.TextAlign = HorizontalAlign.Center;
            windowsPcTextBox.Style.VerticalAlign = VerticalAlign.Middle;
            windowsPcTextBox.Value = "Windows PC";
            // 
            // windowsAppUrlTextBox
            // 
            windowsAppUrlTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("windowsAppUrlTextBox.Bindings")));
            windowsAppUrlTextBox.Location = new PointU(Unit.Pica(24.57), Unit.Pica(6.14));
            windowsAppUrlTextBox.Name = "windowsAppUrlTextBox";
            windowsAppUrlTextBox.Size = new SizeU(Unit.Pica(10.87), Unit.Pica(1.42));
            windowsAppUrlTextBox.Style.Font.Bold = false;
            windowsAppUrlTextBox.Style.Font.Name = "Verdana";
            windowsAppUrlTextBox.Style.Font.Size = Unit.Point(9);
            windowsAppUrlTextBox.Style.TextAlign = HorizontalAlign.Center;
            windowsAppUrlTextBox.Style.VerticalAlign = VerticalAlign.Middle;
            windowsAppUrlTextBox.Value = "https://cliqgo.example";
            // 
            // labelsGroupHeaderSection
            // 
            labelsGroupHeaderSection.Height = Unit.Cm(1);
            labelsGroupHeaderSection.Name = "labelsGroupHeaderSection";
            labelsGroupHeaderSection.PrintOnEveryPage = true;
            labelsGroupHeaderSection.Style.BackgroundColor = Color.Transparent;
            // 
            // pageHeader
            // 
            pageHeader.Height = Unit.Cm(1.1);
            pageHeader.Name = "pageHeader";
            // 
            // pageFooter
            // 
            pageFooter.Height = Unit.Cm(1.106);
            pageFooter.Items.AddRange(new ReportItemBase[] { currentTimeTextBox, pageInfoTextBox });
            pageFooter.Name = "pageFooter";
            // 
            // currentTimeTextBox
            // 
            currentTimeTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("currentTimeTextBox.Bindings")));
            currentTimeTextBox.Location = new PointU(Unit.Cm(0.053), Unit.Cm(0.053));
            currentTimeTextBox.Name = "currentTimeTextBox";
            currentTimeTextBox.Size = new SizeU(Unit.Cm(7.828), Unit.Cm(1));
            currentTimeTextBox.StyleName = "PageInfo";
            currentTimeTextBox.Value = "=NOW()";
            // 
            // pageInfoTextBox
            // 
            pageInfoTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("pageInfoTextBox.Bindings")));
            pageInfoTextBox.Location = new PointU(Unit.Cm(7.934), Unit.Cm(0.053));
            pageInfoTextBox.Name = "pageInfoTextBox";
            pageInfoTextBox.Size = new SizeU(Unit.Cm(7.828), Unit.Cm(1));
            pageInfoTextBox.Style.TextAlign = HorizontalAlign.Right;
            pageInfoTextBox.StyleName = "PageInfo";
            pageInfoTextBox.Value = "=PageNumber";
            // 
            // detail
            // 
            detail.Height = Unit.Cm(0);
            detail.Name = "detail";
            // 
            // appMessagetextBox
            // 
            appMessagetextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("appMessagetextBox.Bindings")));
            appMessagetextBox.Location = new PointU(Unit.Cm(0.053), Unit.Cm(4.3));
            appMessagetextBox.Name = "appMessagetextBox";
            appMessagetextBox.Size = new SizeU(Unit.Cm(15.814), Unit.Cm(0.5));
            appMessagetextBox.Style.Font.Size = Unit.Point(8);
            appMessagetextBox.Style.TextAlign = HorizontalAlign.Center;
            appMessagetextBox.Value = "=Fields.AppMessage";
            // 
            // reportHeader
            // 
            reportHeader.Height = Unit.Cm(15.9);
            reportHeader.Items.AddRange(new ReportItemBase[] { panelFields, titleTextBox, activationCodeCaptionTextBox, pictureBoxRenvetec, pictureBoxCliq, appMessagetextBox, activationCodePanel });
            reportHeader.Name = "reportHeader";
            reportHeader.Style.Font.Size = Unit.Point(9);
            // 
            // panelFields
            // 
            panelFields.Items.AddRange(new ReportItemBase[] { emailDataTextBox, mobilePhoneCaptionTextBox, mobilePhoneDataTextBox, emailCaptionTextBox, nameDataTextBox, nameCaptionTextBox });
            panelFields.Location = new PointU(Unit.Pica(7.56), Unit.Pica(17.48));
            panelFields.Name = "panelFields";
            panelFields.Size = new SizeU(Unit.Pica(25.04), Unit.Pica(7.8));
            // 
            // emailDataTextBox
            // 
            emailDataTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("emailDataTextBox.Bindings")));
            emailDataTextBox.CanGrow = true;
            emailDataTextBox.Location = new PointU(Unit.Cm(4), Unit.Cm(1.2));
            emailDataTextBox.Name = "emailDataTextBox";
            emailDataTextBox.Size = new SizeU(Unit.Cm(6), Unit.Cm(0.7));
            emailDataTextBox.Style.Font.Size = Unit.Point(9);
            emailDataTextBox.StyleName = "Data";
            emailDataTextBox.Value = "= Fields.Email";
            // 
            // mobilePhoneCaptionTextBox
            // 
            mobilePhoneCaptionTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("mobilePhoneCaptionTextBox.Bindings")));
            mobilePhoneCaptionTextBox.CanGrow = true;
            mobilePhoneCaptionTextBox.Location = new PointU(Unit.Cm(0.599), Unit.Cm(2.1));
            mobilePhoneCaptionTextBox.Name = "mobilePhoneCaptionTextBox";
            mobilePhoneCaptionTextBox.Size = new SizeU(Unit.Cm(3.101), Unit.Cm(0.7));
            mobilePhoneCaptionTextBox.Style.Font.Bold = true;
            mobilePhoneCaptionTextBox.Style.Font.Size = Unit.Point(9);
            mobilePhoneCaptionTextBox.StyleName = "Caption";
            mobilePhoneCaptionTextBox.Value = "Mobile Phone";
            // 
            // mobilePhoneDataTextBox
            // 
            mobilePhoneDataTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("mobilePhoneDataTextBox.Bindings")));
            mobilePhoneDataTextBox.CanGrow = true;
            mobilePhoneDataTextBox.Location = new PointU(Unit.Cm(4), Unit.Cm(2.1));
            mobilePhoneDataTextBox.Name = "mobilePhoneDataTextBox";
            mobilePhoneDataTextBox.Size = new SizeU(Unit.Cm(6), Unit.Cm(0.7));
            mobilePhoneDataTextBox.Style.Font.Size = Unit.Point(9);
            mobilePhoneDataTextBox.StyleName = "Data";
            mobilePhoneDataTextBox.Value = "= Fields.MobilePhone";
            // 
            // emailCaptionTextBox
            // 
            emailCaptionTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("emailCaptionTextBox.Bindings")));
            emailCaptionTextBox.CanGrow = true;
            emailCaptionTextBox.Location = new PointU(Unit.Cm(0.599), Unit.Cm(1.2));
            emailCaptionTextBox.Name = "emailCaptionTextBox";
            emailCaptionTextBox.Size = new SizeU(Unit.Cm(3.101), Unit.Cm(0.7));
            emailCaptionTextBox.Style.Font.Bold = true;
            emailCaptionTextBox.Style.Font.Size = Unit.Point(9);
            emailCaptionTextBox.StyleName = "Caption";
            emailCaptionTextBox.Value = "Email";
            // 
            // nameDataTextBox
            // 
            nameDataTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("nameDataTextBox.Bindings")));
            nameDataTextBox.CanGrow = true;
            nameDataTextBox.Location = new PointU(Unit.Cm(4), Unit.Cm(0.3));
            nameDataTextBox.Name = "nameDataTextBox";
            nameDataTextBox.Size = new SizeU(Unit.Cm(6), Unit.Cm(0.7));
            nameDataTextBox.Style.Font.Size = Unit.Point(9);
            nameDataTextBox.StyleName = "Data";
            nameDataTextBox.Value = "= Fields.Name";
            // 
            // nameCaptionTextBox
            // 
            nameCaptionTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("nameCaptionTextBox.Bindings")));
            nameCaptionTextBox.CanGrow = true;
            nameCaptionTextBox.Location = new PointU(Unit.Cm(0.599), Unit.Cm(0.3));
            nameCaptionTextBox.Name = "nameCaptionTextBox";
            nameCaptionTextBox.Size = new SizeU(Unit.Cm(3.101), Unit.Cm(0.7));
            nameCaptionTextBox.Style.Font.Bold = true;
            nameCaptionTextBox.Style.Font.Size = Unit.Point(9);
            nameCaptionTextBox.StyleName = "Caption";
            nameCaptionTextBox.Value = "Name";
            // 
            // titleTextBox
            // 
            titleTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("titleTextBox.Bindings")));
            titleTextBox.Location = new PointU(Unit.Cm(0.053), Unit.Cm(2.6));
            titleTextBox.Name = "titleTextBox";
            titleTextBox.Size = new SizeU(Unit.Cm(15.814), Unit.Cm(2));
            titleTextBox.Style.Font.Size = Unit.Point(14);
            titleTextBox.Style.TextAlign = HorizontalAlign.Center;
            titleTextBox.Style.VerticalAlign = VerticalAlign.Middle;
            titleTextBox.StyleName = "Title";
            titleTextBox.Value = "CLIQ Go Customer information";
            // 
            // activationCodeCaptionTextBox
            // 
            activationCodeCaptionTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("activationCodeCaptionTextBox.Bindings")));
            activationCodeCaptionTextBox.CanGrow = true;
            activationCodeCaptionTextBox.Location = new PointU(Unit.Cm(0.212), Unit.Cm(5.7));
            activationCodeCaptionTextBox.Name = "activationCodeCaptionTextBox";
            activationCodeCaptionTextBox.Size = new SizeU(Unit.Cm(2.939), Unit.Pica(1.5));
            activationCodeCaptionTextBox.Style.Font.Bold = true;
            activationCodeCaptionTextBox.Style.Font.Size = Unit.Point(9);
            activationCodeCaptionTextBox.StyleName = "Caption";
            activationCodeCaptionTextBox.Value = "Activation Code";
            // 
            // pictureBoxRenvetec
            // 
            pictureBoxRenvetec.Location = new PointU(Unit.Cm(11.867), Unit.Cm(1.7));
            pictureBoxRenvetec.MimeType = "image/png";
            pictureBoxRenvetec.Name = "pictureBoxRenvetec";
            pictureBoxRenvetec.Size = new SizeU(Unit.Cm(3.7), Unit.Cm(0.7));
            pictureBoxRenvetec.Sizing = ImageSizeMode.ScaleProportional;
            pictureBoxRenvetec.Value = resources.GetObject("pictureBoxRenvetec.Value");
            // 
            // pictureBoxCliq
            // 
            pictureBoxCliq.Location = new PointU(Unit.Cm(0), Unit.Cm(1.5));
            pictureBoxCliq.MimeType = "image/png";
            pictureBoxCliq.Name = "pictureBoxCliq";
            pictureBoxCliq.Size = new SizeU(Unit.Cm(2.4), Unit.Cm(1.5));
            pictureBoxCliq.Sizing = ImageSizeMode.ScaleProportional;
            pictureBoxCliq.Value = resources.GetObject("pictureBoxCliq.Value");
            // 
            // activationCodePanel
            // 
            activationCodePanel.Items.AddRange(new ReportItemBase[] { activationCodeDataTextBox, activationBarCode });
            activationCodePanel.Location = new PointU(Unit.Pica(8.03), Unit.Pica(12.52));
            activationCodePanel.Name = "activationCodePanel";
            activationCodePanel.Size = new SizeU(Unit.Pica(25.75), Unit.Pica(3.31));
            activationCodePanel.Style.BorderColor.Default = Color.FromArgb(0, 160, 208);
            activationCodePanel.Style.BorderStyle.Default = BorderType.Dashed;
            activationCodePanel.Style.BorderWidth.Default = Unit.Point(2.5);
            // 
            // activationCodeDataTextBox
            // 
            activationCodeDataTextBox.Anchoring = AnchoringStyles.Top | AnchoringStyles.Bottom | AnchoringStyles.Left;
            activationCodeDataTextBox.Bindings.Add(new Binding("Style.Font.Name", resources.GetString("activationCodeDataTextBox.Bindings")));
            activationCodeDataTextBox.CanGrow = true;
            activationCodeDataTextBox.Location = new PointU(Unit.Cm(0.3), Unit.Cm(0.4));
            activationCodeDataTextBox.Name = "activationCodeDataTextBox";
            activationCodeDataTextBox.Size = new SizeU(Unit.Cm(8.5), Unit.Pica(1.5));
            activationCodeDataTextBox.Style.Font.Bold = false;
            activationCodeDataTextBox.Style.Font.Size = Unit.Point(12);
            activationCodeDataTextBox.Style.TextAlign = HorizontalAlign.Center;
            activationCodeDataTextBox.StyleName = "Data";
            activationCodeDataTextBox.Value = "= Fields.ActivationCode";
            // 
            // activationBarCode
            // 
            qrCodeEncoder3.ErrorCorrectionLevel = ErrorCorrectionLevel.H;
            activationBarCode.Encoder = qrCodeEncoder3;
            activationBarCode.Location = new PointU(Unit.Pica(22), Unit.Pica(0.1));
            activationBarCode.Module = Unit.Point(1);
            activationBarCode.Name = "activationBarCode";
            activationBarCode.Size = new SizeU(Unit.Pica(3.1), Unit.Pica(3.1));
            activationBarCode.Stretch = false;
            activationBarCode.Style.Padding.Bottom = Unit.Pica(0);
            activationBarCode.Style.Padding.Left = Unit.Pica(0);
            activationBarCode.Style.Padding.Right = Unit.Pica(0);
            activationBarCode.Style.Padding.Top = Unit.Pica(0);
            activationBarCode.Value = "1:System1234567890:4xUTrkweRga";
            // 
            // ODSCustomerActivationCodeItem
            // 
            ODSCustomerActivationCodeItem.DataSource = typeof(FixedReports.Object_Data_Sources.ODSCustomerActivationCodeItem);
            ODSCustomerActivationCodeItem.Name = "BOCustomerActivationCode";
            // 
            // ResellerActivationCodeReceipt
            // 
            Culture = new CultureInfo("en-GB");
            DataSource = ODSCustomerActivationCodeItem;
            group1.GroupFooter = labelsGroupFooterSection;
            group1.GroupHeader = labelsGroupHeaderSection;
            group1.Name = "labelsGroup";
            Groups.AddRange(new Group[] { group1 });
            Items.AddRange(new ReportItemBase[] { labelsGroupHeaderSection, labelsGroupFooterSection, pageHeader, pageFooter, reportHeader, detail });
            Name = "CustomerActivationCodeReceipt";
            PageSettings.Margins = new MarginsU(Unit.Mm(25.4), Unit.Mm(25.4), Unit.Mm(25.4), Unit.Mm(25.4));
            PageSettings.PaperKind = PaperKind.A4;
            reportParameter1.Name = "CultureID";
            reportParameter1.Text = "Language";
            reportParameter1.Value = "en";
            reportParameter1.Visible = true;
            ReportParameters.Add(reportParameter1);
            styleRule1.Selectors.AddRange(new ISelector[] { new StyleSelector("Title") });
            styleRule1.Style.Color = Color.Black;
            styleRule1.Style.Font.Bold = true;
            styleRule1.Style.Font.Italic = false;
            styleRule1.Style.Font.Name = "Verdana";
            styleRule1.Style.Font.Size = Unit.Point(18);
            styleRule1.Style.Font.Strikeout = false;
            styleRule1.Style.Font.Underline = false;
            styleRule2.Selectors.AddRange(new ISelector[] { new StyleSelector("Caption") });
            styleRule2.Style.Color = Color.Black;
            styleRule2.Style.Font.Name = "Verdana";
            styleRule2.Style.Font.Size = Unit.Point(10);
            styleRule2.Style.VerticalAlign = VerticalAlign.Middle;
            styleRule3.Selectors.AddRange(new ISelector[] { new StyleSelector("Data") });
            styleRule3.Style.Font.Name = "Verdana";
            styleRule3.Style.Font.Size = Unit.Point(9);
            styleRule3.Style.VerticalAlign = VerticalAlign.Middle;
            styleRule4.Selectors.AddRange(new ISelector[] { new StyleSelector("PageInfo") });
            styleRule4.Style.Font.Name = "Verdana";
            styleRule4.Style.Font.Size = Unit.Point(8);
            styleRule4.Style.VerticalAlign = VerticalAlign.Middle;
            StyleSheet.AddRange(new StyleRule[] { styleRule1, styleRule2, styleRule3, styleRule4 });
            UnitOfMeasure = UnitType.Pica;
            Width = Unit.Cm(15.867);
            ((ISupportInitialize)this).EndInit();
        }
    }
}
