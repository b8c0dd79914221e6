/*
 * Movable window whose key handler copies typed integer text into the numeric input's Value.
 */
using Controls.Windows;
using Telerik.Windows.Controls;

//---------------------------------------------------------------------------//
namespace Heimdal.Views.SecurityCard
{
	public partial class VCardVersionEditor : MoveableWindow
	{
		public VCardVersionEditor()
		{
			InitializeComponent();
		}

		void HandleOnVersionInputKeyUp( object sender, System.Windows.Input.KeyEventArgs e ) {
			// Sender must be a RadNumericUpDown, else the cast throws.
			RadNumericUpDown inputField = (RadNumericUpDown)sender;
			// Empty or non-integer text leaves Value unchanged.
			if( int.TryParse( inputField.ContentText, out int newVersion ) )
				inputField.Value = newVersion;
		}
	}
}
