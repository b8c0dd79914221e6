/*
 * Flags which customer fields are mandatory: email, mobile phone, both address lines, city,
 * country, state and zip code. The customer-number flag lives in the system part instead.
 */
using System;

namespace Interfaces.Services.Functionality.SubParts
{
    public interface IInstallationRightsServicePartCustomer
    {
        Boolean IsEmailMandatory { get; set; }
        Boolean IsMobilePhoneMandatory { get; set; }
        Boolean IsAddress1Mandatory { get; set; }
        Boolean IsAddress2Mandatory { get; set; }
        Boolean IsCityMandatory { get; set; }
        Boolean IsCountryMandatory { get; set; }
        Boolean IsStateMandatory { get; set; }
        Boolean IsZipCodeMandatory { get; set; }
    }
}
