/*
 * Movable window that binds its layout to the given view model.
 */
using Controls.Windows;
using ViewModels.ReportViewer;

//------------------------------------------------------------------------------------------//
namespace Heimdal.Views.ReportViewer
{
	public partial class VReportViewer : MoveableWindow
	{
		public VReportViewer( VMReportViewer viewModal ) {
			InitializeComponent();
			DataContext = viewModal;

			// Gives the view model the XAML-declared pdfViewer control.
			viewModal.RadPDFViewer = pdfViewer;
		}
	}
}
