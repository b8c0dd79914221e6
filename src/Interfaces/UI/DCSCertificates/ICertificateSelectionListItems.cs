using System.Collections.ObjectModel;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.Lists;

namespace Interfaces.UI.DCSCertificates
{
    /// <summary>
    ///     Defines the interface for the <see cref="ICertificateSelectionListItems"/> class.
    /// </summary>
    public interface ICertificateSelectionListItems : IBaseListItems
    {
        /// <summary>
        ///     Gets the collection of <see cref="ICertificateInformation" />.
        /// </summary>
        ObservableCollection<ICertificateInformation> Data { get; }

        /// <summary>
        ///     Adds the certificate.
        /// </summary>
        /// <param name="certificate">Certificate To add.</param>
        void AddCertificate(ICertificateInformation certificate);

        /// <summary>
        ///     Finds the position of the certificate item.
        /// </summary>
        /// <param name="certificateListItem">Certificate list item.</param>
        /// <returns>The index of the item.</returns>
        int FindItemPosition(ICertificateInformation certificateListItem);
        
        /// <summary>
        ///    Gets a item in the spefic index.
        /// </summary>
        /// <param name="index">index of item.</param>
        /// <returns>The item in the specific index.</returns>
        ICertificateInformation Get(int index);

        /// <summary>
        ///    Remove a item in the spefic index.
        /// </summary>
        /// <param name="index">index of item.</param>
        void RemoveItem(int index);

        /// <summary>
        ///     Removes the specified item.
        /// </summary>
        /// <param name="item">item to remove.</param>
        void RemoveItem(ICertificateInformation item);
    }
}
