/*
 * The pair of side types of a cylinder, each side Mechanical, Electronic, KeyLess or None; the
 * sixteen pairs take one to sixteen, and Unknown is zero.
 */
namespace Types.Entities.Systems
{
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
        NoneNone = 16,
        // Other names the callers use: an alias stands for the member spelled alike.
        ElectronicKeyless = ElectronicKeyLess,
        KeylessElectronic = KeyLessElectronic,
        KeylessKeyless = KeyLessKeyLess,
        KeylessMechanical = KeyLessMechanical,
        KeylessNone = KeyLessNone,
        MechanicalKeyless = MechanicalKeyLess,
        NoneKeyless = NoneKeyLess,
        /// <summary>
        /// The Def names take 17 to 32 row by row, so DefRByC is 16 plus 4 times (R minus 1) plus
        /// C: Def2By3 is 16 + 4 + 3 = 23.
        /// </summary>
        Def1By1 = 17,
        Def1By2 = 18,
        Def1By3 = 19,
        Def1By4 = 20,
        Def2By1 = 21,
        Def2By2 = 22,
        Def2By3 = 23,
        Def2By4 = 24,
        Def3By1 = 25,
        Def3By2 = 26,
        Def3By3 = 27,
        Def3By4 = 28,
        Def4By1 = 29,
        Def4By2 = 30,
        Def4By3 = 31,
        Def4By4 = 32,
        /// <summary>
        /// None at 33 is distinct from both NoneNone at 16 and Unknown at zero.
        /// </summary>
        None = 33,
    }
}
