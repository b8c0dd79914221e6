/*
 * Wraps two record versions into a new two-element list in argument order, so recordVersion1 sits
 * at index 0.
 */
using System.Collections.Generic;

namespace OnlineSOUtils.Utils
{
    public static class RecordVersionGenerator
    {
        public static System.Collections.Generic.List<int> GenerateRecordVersionList(int recordVersion1,
                                                                                     int recordVersion2)
        {
            return new System.Collections.Generic.List<int> { recordVersion1,
                                                              recordVersion2};
        }
    }
}
