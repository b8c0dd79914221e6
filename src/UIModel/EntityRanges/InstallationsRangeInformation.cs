using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of installations: the bounds asked for, the total there is, and the items read.
    /// </summary>
    public class InstallationsRangeInformation : IInstallationsRangeInformation
    {
        public InstallationsRangeInformation(int rangeFrom, int rangeTo, int totalInstallations)
        {
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalInstallations = totalInstallations;
        }

        public int TotalInstallations { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IInstallation> Installations { get; } = new List<IInstallation>();
    }
}
