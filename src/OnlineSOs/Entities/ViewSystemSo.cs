using System;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Entities.SubEntities.System;
using Optional;
using OnlineSOs.Misc.Systems;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Entities
{
  /// <summary>
  /// The extra members have no DataMember attribute, so they exist only in memory. They are never
  /// sent by a serializer that honours the data contract.
  /// </summary>
  public class ViewSystemSo : SystemSO                  // Any properties added to this class must be added to SystemViewSo.cs too.!!
  {
    /// <summary>
    /// Option marks that a customer may be absent, instead of using null.
    /// </summary>
    public Option<CustomerSO> Customer { get; set; }

    //------------------------------------------------------------

    public SubEntities.System.BrandingCodeSO BrandingCode { get; set; }

    //-------------------------------------------------
    // Those ones are calculated by the SOs provider (Not SingleSystem)
    //-------------------------------------------------

    public Option<String> InUseByUsername { get; set; }

  }
}
