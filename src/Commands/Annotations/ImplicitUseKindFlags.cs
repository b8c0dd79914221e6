/*
 * Flags for kinds of implicit use; Default combines Access, Assign and fixed-signature
 * instantiation for a value of 7, leaving out 8.
 */
using System;

namespace Commands.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,

        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,

        InstantiatedNoFixedConstructorSignature = 8
    }
}
