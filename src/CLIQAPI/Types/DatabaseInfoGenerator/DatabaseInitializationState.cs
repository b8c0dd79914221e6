/*
 * Names the steps of a database initialization, valued 0 for NotStarted through 9 for Done in
 * declared order.
 */
namespace CLIQAPI.Types.DatabaseInfoGenerator
{
    public enum DatabaseInitializationState
    {
        NotStarted,
        Started,
        GeneratingInformation,
        InformationGenerated,
        ProgrammingMaster,
        MasterKeyProgrammed,
        ProgrammingReplacement,
        ReplacementKeyProgrammed,
        PaperKeysGenerated,
        Done
    }
}
