/*
 * Movable window code-behind that loads its XAML layout and binds it to the given view model.
 */
using Controls.Windows;
using Controls.Boxes;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using ViewModels.PD;
//---------------------------------------------------------------------------//
namespace Heimdal.Views.PDs
{
	public partial class VLocalPDCard : MoveableWindow
	{
		public VLocalPDCard( VMLocalPDCard vm ) {
			this.InitializeComponent();
			// XAML bindings resolve against vm.
			this.DataContext = vm;
		}
	}
}
