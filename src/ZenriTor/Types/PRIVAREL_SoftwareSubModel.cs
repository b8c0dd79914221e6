/*
 * Seven submodels valued 0 to 6, with sssmUnknwon first.
 */
namespace ZenriTor.Types
{
    public enum PRIVAREL_SoftwareSubModel
    {
        sssmUnknwon,
        sssmNone,
        sssmSM,
        sssm50,
        sssm200,
        sssmPlus,
        sssmPlusDemo
    }
}
