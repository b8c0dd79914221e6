/*
 * Holds a four-part version as plain integers, set either directly or by parsing a dotted string
 * with System.Version.
 */
using System;

namespace ZenriTor.Entities
{
    public class PRIVAREL_BackupServiceVersion
    {
        public int Version1 { get; set; }
        public int Version2 { get; set; }
        public int Version3 { get; set; }
        public int Build { get; set; }

        public void SetVersion(int v1, int v2, int v3, int build)
        {
            Version1 = v1;
            Version2 = v2;
            Version3 = v3;
            Build = build;
        }

        public void SetVersion(string version)
        {
            Version v = Version.Parse(version);
            // System.Version's Build goes to Version3 and its Revision goes to Build; parts
            // missing from the string, as in "1.2", come through as -1.
            SetVersion(v.Major, v.Minor, v.Build, v.Revision);
        }
    }
}
