/*
 * Builds the layout with the given view model as data context and keeps non-integer text out of a
 * text box. Each typed chunk and each pasted string is tried with Convert.ToInt32, and any input
 * that throws is stopped.
 */
using Controls.RecordableUserControl;

using System;

using System.Windows;
using System.Windows.Input;

using ViewModels.AdminTool;

namespace Heimdal.Views.AdminTool.Frames.FrameCards
{
    /// <summary>
    /// Interaction logic for FrameSimpleInstallationCard.xaml
    /// </summary>
    public partial class FrameSimpleInstallationCard : RecordableUserControl
    {
        public FrameSimpleInstallationCard( VMInstallationCard vm )
        {
            InitializeComponent();

            DataContext = vm;

            DataObject.AddPastingHandler(InstallationRightsData, TextBoxPastingEventHandler);
        }

        /// <summary>
        /// Typed "7" parses and goes through, while "a" throws, so marking it handled keeps it out
        /// of the box.
        /// </summary>
        void TextBoxTextEvent(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TextBoxPastingEventHandler(object sender, DataObjectPastingEventArgs e)
        {
            // Without string data this is null, and Convert.ToInt32(null) returns 0 rather than
            // throwing, so that paste is not cancelled.
            string text = e.DataObject.GetData(typeof(string)) as string;

            try
            {
                Convert.ToInt32(text);
            }
            catch
            {
                e.CancelCommand();
                e.Handled = true;
            }
        }
    }
}
