/*
 * Creates, names, shows and closes the application's WPF windows. Generate turns a ViewType into a
 * Window through ResolveView, which mostly resolves the view class from the IoC container and for
 * a few types builds the view model and its services by hand. Generate then stamps the window's
 * Name with the type signature plus an optional id. ShowDialog, Show, Close and
 * GetSignature(object) take that object back and treat it as a Window. ShowDialog parents the
 * dialog to the main window when one exists, and Close disposes a VMBase data context before
 * closing.
 */
using System;
using System.Linq;
using ContextOptionsService.UserAuthorization;
using Heimdal.ClassFactories.Parts.Containers;
using Alvelio.ViewModels;
using Heimdal.Views.AAKey;
using Heimdal.Views.AdminTool;
using Heimdal.Views.Customers;
using Heimdal.Views.Dialogs;
using Heimdal.Views.EditConflict;
using Heimdal.Views.ElectronicInformation;
using Heimdal.Views.General;
using Alvelio.Views.General;
using Alvelio.Views.MagneticCard;
using Alvelio.Views.Main;
using Heimdal.Views.MarkingInformation;
using Heimdal.Views.Misc;
using Alvelio.Views.Misc;
using Heimdal.Views.Order;
using Heimdal.Views.PDs;
using Heimdal.Views.ProgrammingCard;
using Heimdal.Views.Programming;
using Heimdal.Views.ProgressBar;
using Heimdal.Views.RestoreProcess;
using Heimdal.Views.RevokeSession;
using Heimdal.Views.Setup;
using Heimdal.Views.SystemInfo;
using Heimdal.Views.SystemCYMENEXGeneratorCard;
using Heimdal.Views.Systems;
using Heimdal.Views.TimeZones;
using Heimdal.Views.UserCard;
using Heimdal.Views.Users;
using Heimdal.Views.WipeCenter;
using Interfaces.ClassFactory.Parts;
using Interfaces.Services.ApplicationContext;
using IoCContainer;
using TimeZoneServices.TimeZoneService;
using TimeZoneService;
using Optional;
using Optional.Collections;
using Types.Views;
using ViewModels.About;
using ViewModels.General;
using ViewModels.Order;
using ViewModels.TimeZones;
using ViewModels.Users;
using Window = System.Windows.Window;
using Heimdal.Views.Others;
using Types.Entities.General;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Heimdal.Views.ReportViewer;
using Heimdal.Views.Resellers;
using Heimdal.Views.RestoreBackup;

using Heimdal.Views.ElectronicProducts.ElectronicProductCard;
using Alvelio.Views.ElectronicProducts.ElectronicProductCard;
using Alvelio.Views.ElectronicProducts.FirmwareCard;
using ViewModels.SetupOptions;
using Heimdal.Views.ElectronicProducts.BootloaderCard;
using Heimdal.Views.ElectronicProducts.DownloaderCard;
using Heimdal.Views.ElectronicProducts;
using Heimdal.Views.Programming.ExpressProgramming;
using Heimdal.Views.Maintenance.MaintenanceList;
using Heimdal.Views.Maintenance.ProgressStatus;
using Heimdal.Views.Systems.Markings;


namespace Heimdal.ClassFactories.Parts
{
	public class ClassFactoryViews : IClassFactoryViews
	{
		#region Variables

		/// <summary>
		/// Given to the VMAbout and VMKeyPukUserAuthentication view models, the only ones built
		/// here that take it.
		/// </summary>
		private readonly ITranslations _translations;
		
		#endregion

		#region Constructors and finalizers

		public ClassFactoryViews(ITranslations translations)
		{
			_translations = translations;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Builds the view and names it by signature alone; for ViewType.VAbout the Name becomes
		/// "VAbout_".
		/// </summary>
		public object Generate(ViewType viewType)
		{
			var view = ResolveView(viewType);

			SetName(view, viewType, "");

			return view;
		}

		/// <summary>
		/// Same as the other overload, but it appends id to the signature: ViewType.VAbout with id
		/// "2" gets the Name "VAbout_2", which GetSignature(object) later returns. WPF only accepts
		/// a Name that is a valid identifier, so an id with characters such as '-' or spaces makes
		/// the Name assignment throw.
		/// </summary>
		public object Generate(ViewType viewType, string id)
		{
			var view = ResolveView(viewType);

			SetName(view, viewType, id);

			return view;
		}

		/// <summary>
		/// Yields the first Window among the instances VMain_CLIQExpress.GetInstances reports, or
		/// none when it reports no Window.
		/// </summary>
		private static Option<Window> FindMainWindow()
		{
			return VMain_CLIQExpress.GetInstances()
											.OfType<Window>()
											.FirstOrNone();
		}

		/// <summary>
		/// Shows the view modally and blocks until it closes. The view must be a Window, since any
		/// other object fails the cast. That exception, like any thrown while showing, is logged
		/// and shown to the user instead of propagating.
		/// </summary>
		public void ShowDialog(object view)
		{
			try
			{
				Window dialogWindow = (Window)view;

				// An owned dialog stays above its owner and is kept off the taskbar; one left
				// without an owner gets a taskbar entry so the user can still reach it.
				if (TrySetOwner(dialogWindow))
				{
					dialogWindow.ShowInTaskbar = false;
				}
				else
				{
					dialogWindow.ShowInTaskbar = true;
				}

				// Activates the dialog when it appears so it takes keyboard focus.
				dialogWindow.ShowActivated = true;
				dialogWindow.ShowDialog();
			}
			catch (Exception ex)
			{
				ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
				ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
			}
		}

		/// <summary>
		/// Keeps an owner the caller already set and falls back to the main window only when Owner
		/// is null. Returns whether the window has an owner afterwards, which is false only when
		/// none was set and no main window was found.
		/// </summary>
		private static bool TrySetOwner(Window dialogWindow)
		{
			if (dialogWindow.Owner == null)
			{
				FindMainWindow().MatchSome(mainWindow =>
				{
					dialogWindow.Owner = mainWindow;
				});
			}

			return dialogWindow.Owner != null;
		}

		/// <summary>
		/// Shows the window without blocking, and unlike ShowDialog it sets no owner and catches no
		/// exceptions.
		/// </summary>
		public void Show(object view)
		{
			Window window = view as Window;
			window.Show();
		}

		/// <summary>
		/// The view model is disposed before the window closes. A failure in either step is logged
		/// and shown rather than thrown, and if the dispose fails the window is not closed.
		/// </summary>
		public void Close(object view)
		{
			try
			{
				TryToDisposeViewModel(view);
				Window window = view as Window;
				window.Close();
			}
			catch (Exception ex)
			{
				ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
				ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
			}
		}

		/// <summary>
		/// Returns the Name set by Generate, such as "VAbout_2", for the window passed in.
		/// </summary>
		public string GetSignature(object view)
		{
			Window window = view as Window;
			return window.Name;
		}

		/// <summary>
		/// Gives the ViewType's enum name followed by an underscore, which Generate uses as the
		/// prefix of every window Name; ViewType.VMessage gives "VMessage_".
		/// </summary>
		public string GetSignature(ViewType viewType)
		{
			return viewType + "_";
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Maps each ViewType to a new window. Most cases resolve the view class from the IoC
		/// container. The braced cases construct the view model with its services by hand and pass
		/// it to the view's constructor. A ViewType without a case throws NotSupportedException.
		/// </summary>
		private Window ResolveView(ViewType viewType)
		{
			switch (viewType)
			{
				case ViewType.VMain_CLIQExpress:
				{
					// Both authorization factories wrap one UserAuthorizationFactory, built over
					// the application context service from the class factory's service manager.
					// The installation list and administration menu factories are then given to
					// the main view model.
					var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();

					var userAuthorizationFactory = new UserAuthorizationFactory(classFactory.Managers.ServiceManager().GetService<IApplicationContextService>());
					var installationListUserAuthorizationFactory = new InstallationListUserAuthorizationFactory(userAuthorizationFactory);
					var administrationMenuUserAuthorizationFactory = new AdministrationMenuUserAuthorizationFactory(userAuthorizationFactory);

					var viewModel = new VMMain_CLIQExpressDesktop(classFactory, installationListUserAuthorizationFactory, administrationMenuUserAuthorizationFactory);
					
					return new VMain_CLIQExpress(viewModel);
				}
				
				case ViewType.VUserAuthentication:
					return IoC.Resolve<VUserAuthentication>();
				
				case ViewType.VMessage:
					return IoC.Resolve<VMessage>();

				case ViewType.ConfirmOperationDialog:
					return IoC.Resolve<VConfirmOperation>();
					
				case ViewType.VSetupOptions:
				{
					// The time zone service is built with a newly resolved IClassFactory and an
					// IanaTimeZoneFormatter, then passed to the setup options view model next to
					// the class factory.
					var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
					var vmSetupOptions = new VMSetupOptions(classFactory, new TimeZoneServices.TimeZoneService.TimeZoneService(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), new IanaTimeZoneFormatter()));
					return new VSetupOptions(vmSetupOptions);
				}

				case ViewType.VAddressInfo:
					return IoC.Resolve<VAddressInfo>();
					
				case ViewType.VSystemInformation:
					return IoC.Resolve<VSystemInformation>();
					
				case ViewType.VUserInformation:
					return IoC.Resolve<VUserInformation>();
					
				case ViewType.VAbout:
				{
					var vmAbout = new VMAbout(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), _translations);
					return new VAbout(vmAbout);
				}
					
				case ViewType.VContactInformation:
				{
					var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
					// The phone codes service is created for the language service resolved from
					// the container, and is built again on each call.
					var internationalPhoneCodesService = InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>());
					var vmContactInformation = new VMContactInfo(classFactory, internationalPhoneCodesService);
					return new VContactInformation(vmContactInformation);
				}
				case ViewType.VSystemUpdatingInfoCard:
					return IoC.Resolve<VSystemUpdatingInfoCard>();
					
				case ViewType.VSystemImportingInfoCard:
					return IoC.Resolve<VSystemImportingInfoCard>();
					
				case ViewType.VSystemUseInformationCard:
					return IoC.Resolve<VSystemUseInformation>();
					
				case ViewType.VIndeterministicProgressBar:
					return IoC.Resolve<VIndeterministicProgressBar>();
					
				case ViewType.VDateTimeCard:
					return IoC.Resolve<VDateTimeCard>();
					
				case ViewType.VReportViewer:
					return IoC.Resolve<VReportViewer>();
					
				case ViewType.VContactInformationItemsCard:
					return IoC.Resolve<VContactInformationItemsCard>();

				case ViewType.VLocalPDCard:
					return IoC.Resolve<VLocalPDCard>();
					
				case ViewType.VPDSetupCard:
					return IoC.Resolve<VPDSetupCard>();

				case ViewType.VSystemExportingInfoCard:
					return IoC.Resolve<VSystemExportingInfoCard>();
					
				case ViewType.VAdminUserCard:
					return IoC.Resolve<VAdminUserCard>();
					
				case ViewType.VEditAdminUserCard:
					return IoC.Resolve<VEditAdminUserCard>();
					
				// Resolves the same VAdminUserCard view class as ViewType.VAdminUserCard.
				case ViewType.NewAdminUserCard:
					return IoC.Resolve<VAdminUserCard>();
				case ViewType.VRPDAuthenticator:
					return IoC.Resolve<VRPDAuthenticator>();
					
				case ViewType.VConfigurePD:
					return IoC.Resolve<VConfigurePD>();
					
				case ViewType.VKeyUserAuthentication:
					return IoC.Resolve<VKeyUserAuthentication>();

				case ViewType.VKeyPukUserAuthentication:
				{
					// Built by hand so the view model receives the translation service held by
					// this factory.
					var vmUserAuthentication = new VMKeyPukUserAuthentication(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), _translations);
					return new VKeyPukUserAuthentication(vmUserAuthentication);
				}
				
				case ViewType.VASIC2ElectronicProductCard:
					return IoC.Resolve<VASIC2ElectronicProductCard>();
					
				case ViewType.VRemoteElectronicProductCard:
					return IoC.Resolve<VRemoteElectronicProductCard>();
					
				case ViewType.VFirmwareSelectionCard:
					return IoC.Resolve<VFirmwareSelectionCard>();
					
				case ViewType.VBootloaderSelectionCard:
					return IoC.Resolve<VBootloaderSelectionCard>();
					
				case ViewType.VDownloaderSelectionCard:
					return IoC.Resolve<VDownloaderSelectionCard>();
					
				case ViewType.VDCSSettings:
					return IoC.Resolve<VDCSSettings>();
					
				case ViewType.VElectronicProductSelectionCard:
					return IoC.Resolve<VElectronicProductSelectionCard>();
					
				case ViewType.VASIC2ChangeAAKeyPinCard:
					return IoC.Resolve<VChangeAAKeyPinCard>();
					
				case ViewType.VProgrammingCard:
					return IoC.Resolve<VProgrammingCard>();
					
				case ViewType.VAAKeyPIN:
					return IoC.Resolve<VAAKeyPIN>();
					
				case ViewType.VElectronicInformationPortSelection:
					return IoC.Resolve<VElectronicInformationPortSelection>();
					
				case ViewType.VElectronicInformation:
					return IoC.Resolve<VElectronicInformation>();

				case ViewType.VSwipeMagneticCard:
					return IoC.Resolve<VSwipeMagneticCard>();

				case ViewType.VmOpenSystemByOrderIdCard:
				{
					// The view model is created with no arguments and nothing from the container.
					var vm = new VmOpenSystemByOrderIdCard();
					return new VOpenSystemByOrderIdCard(vm);
				}

				case ViewType.VSetMarking:
					return IoC.Resolve<VSetMarking>();

				case ViewType.VProgrammingOptionsSimpleCard:
					return IoC.Resolve<VProgrammingOptionsCard>();

				case ViewType.VSystemCYMENEXGeneratorCard:
					return IoC.Resolve<VSystemCYMENEXGeneratorCard>();
					
				case ViewType.VLicenseViewer:
					return IoC.Resolve<VLicenseViewer>();
					
				case ViewType.VWipeCenter:
					return IoC.Resolve<VWipeCenter>();
					
				case ViewType.VMarkingInformation:
					return IoC.Resolve<VMarkingInformation>();
				
				case ViewType.VSelectTimeZones:
				{
					var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
					// Same wiring as the setup options case: a fresh TimeZoneService over a
					// resolved IClassFactory and an IanaTimeZoneFormatter.
					var vmSelectTimeZones = new VMSelectTimeZones(classFactory, new TimeZoneServices.TimeZoneService.TimeZoneService(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), new IanaTimeZoneFormatter()));
					return new VSelectTimeZones(vmSelectTimeZones);
				}
				
				case ViewType.VPINCode:
					return IoC.Resolve<VPINCode>();
					
				case ViewType.VDCSEmailServerConfigurationCard:
					return IoC.Resolve<VEmailServerConfigurationCard>();
					
				case ViewType.VCertificateSelectionCard:
					return IoC.Resolve<VCertificateSelectionCard>();
					
				case ViewType.VInternetAvailabilityReport:
					return IoC.Resolve<VInternetAvailabilityReport>();
					
				case ViewType.VRevokeSessionAskUserName:
					return IoC.Resolve<VRevokeSessionAskUserName>();
					
				case ViewType.VRevokeSessionShowInfo:
					return IoC.Resolve<VRevokeSessionShowInfo>();
					
				case ViewType.VEditConflict:
					return IoC.Resolve<VEditConflict>();
					
				case ViewType.VEditConflictSimple:
					return IoC.Resolve<VEditConflictSimple>();
					
				case ViewType.VIssuableKeyList:
					return IoC.Resolve<VIssuableKeyList>();
					
				case ViewType.VConfigureAuthenticationPD:
					return IoC.Resolve<VConfigureAuthenticationPD>();
					
				case ViewType.VRichTextMessage:
					return IoC.Resolve<VRichTextMessage>();
					
				case ViewType.VExpandElements:
					return IoC.Resolve<VExpandElements>();
					
				case ViewType.VSystemUsedByList:
					return IoC.Resolve<VSystemUsedByList>();
					
				case ViewType.VSimpleProgrammingCard:
					return IoC.Resolve<VSimpleProgrammingCard>();
					
				case ViewType.VMaintenanceList:
					return IoC.Resolve<VMaintenanceList>();
					
				case ViewType.VResellerSelectionCard:
					return IoC.Resolve<VResellerSelectionCard>();
					
				case ViewType.VSystemOutputList:
					return IoC.Resolve<VSystemOutputList>();
					
				case ViewType.VEULAViewer:
					return IoC.Resolve<VEULAViewer>();
					
				case ViewType.VSimpleWipeCard:
					return IoC.Resolve<VSimpleWipeCard>();
					
				case ViewType.VRestoreBackupCYMENEXSelectionCard:
					return IoC.Resolve<VRestoreBackupCYMENEXSelectionCard>();
					
				case ViewType.VRestoreBackupList:
					return IoC.Resolve<VRestoreBackupList>();
					
				case ViewType.VTimeCard:
					return IoC.Resolve<VTimeCard>();

				case ViewType.VRestoreProcess:
					return IoC.Resolve<VRestoreProcess>();

				case ViewType.VOneTimePassword:
					return IoC.Resolve<VOneTimePassword>();
					
				case ViewType.VCertificateSelectionPaperKeysCard:
					return IoC.Resolve<VCertificateSelectionPaperKeysCard>();

				case ViewType.VPaperKeysCard:
					return IoC.Resolve<VPaperKeysCard>();
					
				case ViewType.VExportElectronicProductsOptions:
					return IoC.Resolve<VExportElectronicProductsOptions>();
					
				case ViewType.VImportElectronicProductsStatistics:
					return IoC.Resolve<VImportElectronicProductsStatistics>();
					
				case ViewType.VSearchMarkings:
					return IoC.Resolve<VSearchMarkings>();
					
				case ViewType.VSearchMarkingResultsFactory:
					return IoC.Resolve<VSearchMarkingsResultsFactory>();
					
				case ViewType.VSearchMarkingResultsExpress:
					return IoC.Resolve<VSearchMarkingsResultsExpress>();
					
				case ViewType.VSearchMarkingResultDetails:
					return IoC.Resolve<VSearchMarkingsResultDetails>();
					
				case ViewType.VSearchCustomer:
					return IoC.Resolve<VSearchCustomer>();
					
				case ViewType.VSearchCustomerResults:
					return IoC.Resolve<VSearchCustomerResults>();

				// The system card, for a new system or one of the list, around its view model.
				case ViewType.SystemCard:
				{
					var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
					var phoneCodesService = InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>());
					// Here the view model and the TimeZoneService it receives share one resolved
					// class factory. The view model also gets a phone codes service for the
					// resolved language service.
					return new VSystemCard(new ViewModels.SystemCard.VMSystemCard(classFactory, phoneCodesService, new TimeZoneServices.TimeZoneService.TimeZoneService(classFactory, new IanaTimeZoneFormatter())));
				}
			}
			
			// Reached only for ViewType values without a case, since every case returns; Generate
			// then never names or returns a window.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Overwrites any Name the view set itself with the signature plus id.
		/// </summary>
		private void SetName(Window window, ViewType viewType, string id)
		{
			window.Name = GetSignature(viewType) + id;
		}

		/// <summary>
		/// Ignores views that are not Windows and data contexts that are not VMBase, so only VMBase
		/// view models are disposed. The window's DataContext itself is left in place.
		/// </summary>
		private void TryToDisposeViewModel(object view)
		{
			var window = view as Window;

			if (window != null)
			{
				var viewModel = window.DataContext;

				if (viewModel is global::ViewModels.Base.VMBase disposableViewModel)
				{
					disposableViewModel.Dispose();
					viewModel = null;
				}
			}
		}

		#endregion
	}
}
