namespace Types.Entities.Systems
{
    /// <summary>
    /// Each name pairs two CylinderSideType kinds, one per side. The 4 named kinds give 16 ordered
    /// pairs, numbered 1 to 16. The numbers cannot be computed from CylinderSideType values.
    /// </summary>
    public enum CylinderSidesType
    {
        Unknown = 0,
        MechanicalMechanical = 1,
        MechanicalElectronic = 2,
        MechanicalKeyLess = 3,
        MechanicalNone = 4,
        ElectronicMechanical = 5,
        KeyLessMechanical = 6,
        NoneMechanical = 7,
        ElectronicElectronic = 8,
        ElectronicKeyLess = 9,
        ElectronicNone = 10,
        KeyLessElectronic = 11,
        NoneElectronic = 12,
        KeyLessKeyLess = 13,
        KeyLessNone = 14,
        NoneKeyLess = 15,
        NoneNone = 16
    }
}
