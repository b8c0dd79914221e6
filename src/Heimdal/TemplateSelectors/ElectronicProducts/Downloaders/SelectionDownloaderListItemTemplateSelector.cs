/*
 * Picks the template for each row of a downloader list that is shown for selection. It reads
 * IDownloaderListItem.ItemType and fetches templates from the data template service, which the
 * constructor obtains once, just as the plain downloader list selector does. The difference is
 * that Product rows get a selection template instead. Null items and kinds not listed get no
 * template.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Downloaders;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.TemplateSelectors.ElectronicProducts.Downloaders
{
    public class SelectionDownloaderListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public SelectionDownloaderListItemTemplateSelector(IClassFactory classFactory)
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

            // Category rows share DownloaderListItemGroup with the plain list, but a Product row
            // maps to DownloaderListItemSelection, so the same row looks different in the two
            // lists. An item that is not an IDownloaderListItem makes the cast throw.
            switch (((IDownloaderListItem)item).ItemType)
            {
                case Types.ElectronicProducts.DownloaderList.DownloaderListItemType.Category:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.DownloaderListItemGroup);
                case Types.ElectronicProducts.DownloaderList.DownloaderListItemType.Product:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.DownloaderListItemSelection);
                default:
                    return null;
            }
        }

        #endregion
    }
}
