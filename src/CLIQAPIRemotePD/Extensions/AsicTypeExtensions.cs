using OnlineSOs.Enumerations.ASIC;

namespace CLIQAPIRemotePD.Extensions
{
    public static class AsicTypeExtensions
    {
        public static bool IsAsic2(this ASICTypeSO asicType)
        {
            return asicType == ASICTypeSO.ASIC2;
        }
    }
}
