/*
 * Builds the ordered step lists that wizards display, taking each step's text from the localized
 * string groups.
 */
#region NameSpaces

#region SystemNameSpaces

using System.Collections.ObjectModel;

#endregion

#region Libraries

//None

#endregion

#endregion

namespace Utilities
{
    #region Using

    using Strings;

    #endregion

    public static class WizardItemsGenerator
    {
        /// <summary>
        /// Returns a new empty collection on every call, so this wizard gets no steps.
        /// </summary>
        public static ObservableCollection<string> GenerateKeyHolderSystemsAllowedWizardItems()
        {
            var steps = new ObservableCollection<string>(); 
 
            return steps;
        }

        public static ObservableCollection<string> GenerateEnrollmentProcessSteps()
        {
            // The order here is the display order: start, certificate request, success.
            var steps = new ObservableCollection<string>
            {
                StringHelper.StringGroups.StringGroup_EnrollmentProcess.Start,
                StringHelper.StringGroups.StringGroup_EnrollmentProcess.RequestCertificate,
                StringHelper.StringGroups.StringGroup_EnrollmentProcess.Success
            };

            return steps;
        }
    }
}
