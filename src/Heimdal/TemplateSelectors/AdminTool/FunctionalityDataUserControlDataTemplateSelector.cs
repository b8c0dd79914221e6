/*
 * Maps a functionality data user control item to one of four data templates by testing which
 * user-control interface it implements; the templates come from public settable properties, and
 * any left unset are null.
 */
using System.Windows;
using System.Windows.Controls;
using Interfaces.Entities.Misc.UserControls;

namespace Heimdal.TemplateSelectors.AdminTool
{
	public class FunctionalityDataUserControlDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate FunctionalityDataCheckBoxDataTemplate { get; set; }
		public DataTemplate FunctionalityDataComboBoxDataTemplate { get; set; }
		public DataTemplate FunctionalityDataRadioButtonDataTemplate { get; set; }
		public DataTemplate FunctionalityDataTextBoxDataTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// The tests run in order, so an item implementing several interfaces gets the first
			// match; null or unmatched items get null.
			if (item is ICheckBoxUserControl)
			{
                return FunctionalityDataCheckBoxDataTemplate;
            }
			if (item is IComboBoxUserControl)
			{
				return FunctionalityDataComboBoxDataTemplate;
			}
			if (item is IRadioButtonUserControl)
			{
				return FunctionalityDataRadioButtonDataTemplate;
			}
			if (item is ITextBoxUserControl)
			{
				return FunctionalityDataTextBoxDataTemplate;
			}
			return null;
		}
	}
}
