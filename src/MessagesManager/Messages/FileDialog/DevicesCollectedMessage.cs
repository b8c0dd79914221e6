/*
 * Carries a collection of location strings plus an accompanying text; both are set once in the
 * constructor and only read afterwards.
 */
#region Using directives

using System;
using System.Collections.ObjectModel;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.FileDialog
{
    public class DevicesCollectedMessage : IMessageBase
    {
        #region Properties

        private ObservableCollection<String> _Locations;
        public ObservableCollection<String> Locations => _Locations;

        private String _LocationsText;
        public String LocationsText => _LocationsText;

        #endregion

        #region Construction

        public DevicesCollectedMessage(ObservableCollection<String> locations, String locationsText)
        {
            // The collection reference is stored as passed, so later changes the sender makes to
            // it show through Locations.
            _Locations = locations;
            _LocationsText = locationsText;
        }

        #endregion
    }
}
