/*
 * Stores a report type plus the values for one way of showing it, and shows the report by sending
 * a ShowFixedReportMessage to the message manager. Each constructor fills a different set of
 * fields, and each Show method reads only one set. ShowReport uses the parameter,
 * ShowReportPrintDirectly adds the print-directly value, and ShowReportBook uses the three
 * hand-out and hand-in values. A field that the chosen constructor did not set stays null and is
 * passed on as null.
 */
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.Managers;
using MessagesManager.Messages.ViewManager.FixedReports;
using Types.FixedReports;

namespace FixedReports.Misc
{
    public class FixedReport : IFixedReport
    {
			#region Member

			private IClassFactory _ClassFactory;
			private FixedReportType _Type;
			private IMessageManager _MessageManager;
			private object _Parameter;
			/// <summary>
			/// Typed as object and passed to the message unchanged; this class never reads the
			/// value itself.
			/// </summary>
			private object _HasHandOutItems;
			private object _HasHandInItems;
			private object _HasEstimatedHandInChangedItems;
			private object _PrintDirectly;

			#endregion Member

			#region Constructor

			public FixedReport(IClassFactory classFactory, FixedReportType type) {

				_ClassFactory = classFactory;
				_Type = type;
			}
			public FixedReport(IClassFactory classFactory, FixedReportType type, object parameter) {

				_ClassFactory = classFactory;
				_Type = type;
				_Parameter = parameter;
			}
			/// <summary>
			/// This is the only constructor that sets PrintDirectly; with any other constructor,
			/// ShowReportPrintDirectly passes null.
			/// </summary>
			public FixedReport(IClassFactory classFactory, FixedReportType type, object parameter, object printDirectly) {

				_ClassFactory = classFactory;
				_Type = type;
				_Parameter = parameter;
				_PrintDirectly = printDirectly;
			}
			/// <summary>
			/// Meant for ShowReportBook; Parameter and PrintDirectly stay null here.
			/// </summary>
			public FixedReport(IClassFactory classFactory, FixedReportType type, object hasHandOutItems, object hasHandInItems, object hasEstimatedHandInChangedItems) {

				_ClassFactory = classFactory;
				_Type = type;
				_HasHandOutItems = hasHandOutItems;
				_HasHandInItems = hasHandInItems;
				_HasEstimatedHandInChangedItems = hasEstimatedHandInChangedItems;
			}

			#endregion Constructor

			#region Properties

			private IClassFactory ClassFactory {
				get { return _ClassFactory; }
			}
			private FixedReportType Type {
				get { return _Type; }
			}
			private object Parameter {
				get { return _Parameter; }
			}
			private object PrintDirectly {
				get { return _PrintDirectly; }
			}
			private object HasHandOutItems {
				get { return _HasHandOutItems; }
			}
			private object HasHandInItems {
				get { return _HasHandInItems; }
			}
			private object HasEstimatedHandInChangedItems {
				get { return _HasEstimatedHandInChangedItems; }
			}

			/// <summary>
			/// Fetched from the class factory on first access and kept for later calls.
			/// </summary>
			private IMessageManager MessageManager {
				get {

					if (_MessageManager == null) {

						_MessageManager = ClassFactory.Managers.MessageManager();
					}
					return _MessageManager;
				}
			}

			#endregion Properties

			#region Public Method

			public void ShowReport() {

				MessageManager.Process(new ShowFixedReportMessage(Type, Parameter));
			}
			/// <summary>
			/// Uses the three-value message form: the type, the parameter and the print-directly
			/// value.
			/// </summary>
			public void ShowReportPrintDirectly()
			{
				MessageManager.Process(new ShowFixedReportMessage(Type, Parameter, PrintDirectly));
			}
			/// <summary>
			/// Uses the four-value message form, with the type and the three item values and no
			/// parameter.
			/// </summary>
			public void ShowReportBook() {

				MessageManager.Process(new ShowFixedReportMessage(Type, HasHandOutItems, HasHandInItems, HasEstimatedHandInChangedItems));
			}

			#endregion Public Method
		}
}
