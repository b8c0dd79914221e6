/*
 * One row of the unauthorized key list; it passes every argument to ReadLokEntityBase and adds
 * nothing of its own.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;

    public class ReadLoukEntity : ReadLokEntityBase
    {
        public ReadLoukEntity(int index, byte fCode, int groupNumber, int unitNumber) 
            : base(index, fCode, groupNumber, unitNumber)
        {
        }
    }
}
