/*
 * Passes an observable collection of contact-information items to a show command; the reference is
 * set only in the constructor and exposed read-only.
 */
using System.Collections.ObjectModel;
using Interfaces.Commands;
using Interfaces.Entities.Misc.ContactInformation;

namespace Commands.CmdParameters.ContactInfo
{
    public class CmdParamsShowContactInformationItems : ICmdParamsShowContactInformationItems
    {
        #region Members

        private ObservableCollection<IContactInformationItem> _Items;

        #endregion

        #region Properties

        public ObservableCollection<IContactInformationItem> Items { get { return _Items; } }

        #endregion


        #region Constructors

        public CmdParamsShowContactInformationItems(ObservableCollection<IContactInformationItem> items)
        {
            // The field keeps the caller's reference, so additions or removals made through either
            // side are visible to both.
            _Items = items;
        }

        #endregion
    }
}
