/*
 * Holds customer search output. SearchCustomerResultsSO pairs the filter string with an
 * ObservableCollection of rows, each row having customer number, email, display name, CYMENEX
 * string and integer ID.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace OnlineSOs.Misc.Customers
{
  [DataContract]
  public class SearchCustomerResultSO
  {
    [DataMember] public string CustomerNumber { get; set; }

    [DataMember] public string Email { get; set; }

    [DataMember] public string DisplayName { get; set; }

    [DataMember] public string CYMENEX { get; set; }
    [DataMember] public int ID { get; set; }
  }

  [DataContract]
  public class SearchCustomerResultsSO
  {
    /// <summary>
    /// Results is created empty for code-built instances. After deserialization it comes from the
    /// payload instead.
    /// </summary>
    public SearchCustomerResultsSO()
    {
      Results = new ObservableCollection<SearchCustomerResultSO>();
    }

    [DataMember] public string Filter { get; set; }

    [DataMember] public ObservableCollection<SearchCustomerResultSO> Results { get; set; }
  }
}
