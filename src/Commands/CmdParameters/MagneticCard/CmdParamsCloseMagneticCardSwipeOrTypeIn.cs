/*
 * Holds a card version and a card number. IDCardNo starts as an empty string rather than null.
 */
using OnlineSOs.Misc;

namespace Commands.CmdParameters.MagneticCard
{
    public class CmdParamsCloseMagneticCardSwipeOrTypeIn
    {
        public int CardVersion { get; set; }
        public string IDCardNo { get; set; } = "";
    }
}
