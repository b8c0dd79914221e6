/*
 * Twelve models valued 0 to 11 by declaration order, with ssmUnknwon as 0 and ssmNone as 1.
 */
namespace ZenriTor.Types
{
    public enum PRIVAREL_SoftwareModel
    {
        ssmUnknwon,
        ssmNone,
        ssmCliqFactory,
        ssmCliqPlanner,
        ssmSuperLock,
        ssmPlannerElite,
        ssmKB,
        ssmCSW,
        ssmDPlus,
        ssmCLIQPlannerZENMETORClient,
        ssmCLIQPlannerZENMETORCentral,
        ssmCLIQExpress
    }
}
