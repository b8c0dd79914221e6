/*
 * Maps each StylesSelector value to a style selector object taken from the IoC container, so
 * callers pick a selector by enum value instead of naming its type. Generate hands the value to
 * Resolve. Resolve's switch has one case per supported value and returns the resolved instance as
 * object, which leaves the cast to the caller. A value with no case falls out of the switch and
 * raises NotSupportedException, so each new enum member needs its own case here.
 */
using Heimdal.StyleSelectors.AAKeyList;
using Heimdal.StyleSelectors.AdminToolUserList;
using Heimdal.StyleSelectors.CKeyList;
using Heimdal.StyleSelectors.ElectronicProducts.Bootloaders;
using Heimdal.StyleSelectors.ElectronicProducts.Downloaders;
using Heimdal.StyleSelectors.ElectronicProducts.ElectronicProducts;
using Heimdal.StyleSelectors.ElectronicProducts.Firmwares;
using Heimdal.StyleSelectors.KeyList;
using Heimdal.StyleSelectors.PDList;
using Heimdal.StyleSelectors.RichTextBox;
using Heimdal.StyleSelectors.SystemList;
using Heimdal.StyleSelectors.TextBox;
using Heimdal.StyleSelectors.UserList;
using IoCContainer;
using Interfaces.ClassFactory.Parts;
using Types.Services.Customization.Styles;

namespace Heimdal.ClassFactories.Parts
{
	public class ClassFactoryStyleSelectors : IClassFactoryStyleSelectors
	{
		public object Generate(StylesSelector styleSelector)
		{
			return Resolve(styleSelector);
		}

		private object Resolve(StylesSelector styleSelector)
		{
			switch (styleSelector)
			{
				case StylesSelector.SystemList:
					return IoC.Resolve<SystemListStyleSelector>();
					
				case StylesSelector.KeyList:
					return IoC.Resolve<KeyListStyleSelector>();

				case StylesSelector.CylinderList:
					return IoC.Resolve<CylinderListStyleSelector>();

				case StylesSelector.UserList:
					return IoC.Resolve<UserListStyleSelector>();
					
				case StylesSelector.TextBox:
					return IoC.Resolve<TextBoxStyleSelector>();
					
				case StylesSelector.OnlineSODownloaderList:
					return IoC.Resolve<DownloaderListStyleSelector>();
					
				case StylesSelector.OnlineSOBootloaderList:
					return IoC.Resolve<BootloaderListStyleSelector>();
					
				case StylesSelector.CKeyList:
					return IoC.Resolve<CKeyListStyleSelector>();
					
				case StylesSelector.PDList:
					return IoC.Resolve<PDListStyleSelector>();
					
				case StylesSelector.OnlineSOFirmwareList:
					return IoC.Resolve<FirmwareListStyleSelector>();
					
				case StylesSelector.AdminToolUserList:
					return IoC.Resolve<AdminToolUserListStyleSelector>();
					
				case StylesSelector.AAKeyList:
					return IoC.Resolve<AAKeyListStyleSelector>();
					
				case StylesSelector.OnlineSOElectronicProductList:
					return IoC.Resolve<ElectronicProductListStyleSelector>();
					
				// KeyList_Lite is served by SimpleKeyListStyleSelector rather than
				// KeyListStyleSelector, so the two key list variants get different selectors.
				case StylesSelector.KeyList_Lite:
					return IoC.Resolve<SimpleKeyListStyleSelector>();
					
				case StylesSelector.RichTextBox:
					return IoC.Resolve<RichTextBoxStyleSelector>();
			}
			
			// Reached only for values without a case, since every case returns.
			throw new System.NotSupportedException();
		}
	}
}
