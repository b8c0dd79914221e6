/*
 * Holds marking search output in three levels. SearchMarkingsResultsSO keeps the filter and a
 * collection of per-system results. Each result names its installation and system by ID, name and
 * CYMENEX, and lists details that each give a marking and its element type.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  public class SearchMarkingsResultDetailsSO
  {
    [DataMember] public string Marking { get; set; }

    [DataMember] public Enumerations.SearchMarkings.SearchMarkingsResultElementTypeSO ElementType { get; set; }
  }

  [DataContract]
  public class SearchMarkingsResultSO
  {
    [DataMember] public int IDInstallation { get; set; }

    [DataMember] public string InstallationName { get; set; }

    [DataMember] public int IDSystem { get; set; }

    [DataMember] public string CYMENEX { get; set; }

    [DataMember] public ObservableCollection<SearchMarkingsResultDetailsSO> Details { get; set; }
  }

  [DataContract]
  public class SearchMarkingsResultsSO
  {
    /// <summary>
    /// Only the outer Results collection is created here. Each result's Details stays null until it
    /// is set.
    /// </summary>
    public SearchMarkingsResultsSO()
    {
      Results = new ObservableCollection<SearchMarkingsResultSO>();
    }

    [DataMember] public string Filter { get; set; }

    [DataMember] public ObservableCollection<SearchMarkingsResultSO> Results { get; set; }
  }
}
