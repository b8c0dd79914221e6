/*
 * Movable window code-behind that loads its XAML layout and binds it to the passed VMSetMarking
 * instance.
 */
using Controls.Windows;
using ViewModels.ProgrammingCard;

//---------------------------------------------------------------------------//
namespace Heimdal.Views.Programming
{
	public partial class VSetMarking : MoveableWindow
	{
		public VSetMarking( VMSetMarking viewModel ) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
