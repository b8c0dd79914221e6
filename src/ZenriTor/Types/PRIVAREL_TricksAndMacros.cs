/*
 * Fifteen members with explicit values 1 to 15, so reordering them keeps their numbers, and the
 * default value 0 matches no named member.
 */
namespace ZenriTor.Types
{
    public enum PRIVAREL_TricksAndMacros
    {
        PRIVAREL_TRICK_DES = 1,
        PRIVAREL_TRICK_3DES = 2,
        PRIVAREL_TRICK_PASSWORD = 3,
        PRIVAREL_TRICK_COMMENT = 4,
        PRIVAREL_TRICK_NOISE = 5,
        PRIVAREL_TRICK_ASCIICHANGE = 6,
        PRIVAREL_TRICK_TARGETINFOCODED = 7,
        PRIVAREL_TRICK_CREATORINFOCODED = 8,
        PRIVAREL_TRICK_CESARTABLE = 9,
        PRIVAREL_TRICK_CRC = 10,
        PRIVAREL_TRICK_GHOST = 11,
        PRIVAREL_TRICK_FREE = 12,
        PRIVAREL_TRICK_COMPRESSION = 13,
        PRIVAREL_TRICK_PREVIEWINFO = 14,
        PRIVAREL_TRICK_OTHERENCRYPTION = 15,
    }
}
