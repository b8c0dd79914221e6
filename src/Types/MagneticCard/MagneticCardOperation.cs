/*
 * Card-level operations, numbered 0–4 in source order; Unknown is the default.
 */
namespace Types.MagneticCard
{
    public enum MagneticCardOperation
    {
        Unknown,
        ReadIDCard,
        AssignIDCardToSystem,
        AssignCYMENEXToSystem,
        ReadCYMENEX
    }
}
