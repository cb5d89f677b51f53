/*
 * Flag enums for marking implicit use. Default in the first is Access | Assign |
 * InstantiatedWithFixedConstructorSignature, which is 1 + 2 + 4 = 7; WithMembers in the second is
 * 1 | 2 = 3.
 */
using System;

namespace Galtefen.JSMS.Business.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members,
    }
}
