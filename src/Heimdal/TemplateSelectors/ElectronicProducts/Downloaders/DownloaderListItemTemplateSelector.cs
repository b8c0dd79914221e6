/*
 * Chooses the WPF data template for each row of a downloader list from the row's item type. The
 * constructor takes the data template service out of the class factory once. WPF calls
 * SelectTemplate for each item; it switches on IDownloaderListItem.ItemType and asks that stored
 * service for the matching template. Null items and kinds not listed get no template.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Downloaders;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.TemplateSelectors.ElectronicProducts.Downloaders
{
    public class DownloaderListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public DownloaderListItemTemplateSelector(IClassFactory classFactory)
        {
            _DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
        }

        #endregion

        #region Properties

        private IDataTemplateService DataTemplateService { get { return _DataTemplateService; } }

        #endregion

        #region Functions

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // The item must implement IDownloaderListItem, or the cast throws. For example, a
            // Category row gets the DownloaderListItemGroup template and a Product row gets
            // DownloaderListItemDownloader.
            switch (((IDownloaderListItem)item).ItemType)
            {
                case Types.ElectronicProducts.DownloaderList.DownloaderListItemType.Category:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.DownloaderListItemGroup);
                case Types.ElectronicProducts.DownloaderList.DownloaderListItemType.Product:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.DownloaderListItemDownloader);
                default:
                    return null;
            }
        }

        #endregion
    }
}
