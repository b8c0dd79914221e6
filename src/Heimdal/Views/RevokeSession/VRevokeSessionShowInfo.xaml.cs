/*
 * Movable window code-behind that loads its XAML layout and binds it to the supplied
 * VMRevokeSessionShowInfo view model.
 */
using Controls.Windows;
using ViewModels.RevokeSession;
//---------------------------------------------------------------------------//
namespace Heimdal.Views.RevokeSession
{
	public partial class VRevokeSessionShowInfo : MoveableWindow
	{
		public VRevokeSessionShowInfo(VMRevokeSessionShowInfo viewModel)
		{
			this.InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
