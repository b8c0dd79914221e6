/*
 * Low-level card reader operations, numbered 0–3; Unknown is the default.
 */
namespace Types.MagneticCard
{
    public enum MagneticCardHwOperation
    {
        Unknown,
        ReadTrack1,
        TestReady,
        Reset
    }
}
