/*
 * Movable window code-behind that loads its XAML layout and uses the given
 * VMRevokeSessionAskUserName as the data context for its bindings.
 */
using Controls.Windows;
using ViewModels.RevokeSession;
//---------------------------------------------------------------------------//
namespace Heimdal.Views.RevokeSession
{
	public partial class VRevokeSessionAskUserName : MoveableWindow
	{
		public VRevokeSessionAskUserName(VMRevokeSessionAskUserName viewModel)
		{
			this.InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
