/*
 * One row of a PIN/PUK list: both codes, the CLIQ identity group and ID, and the key name and
 * marking.
 */
namespace Interfaces.FixedReports
{
    public interface IPinPukListItem
    {
        string PIN { get; set; }
        string PUK { get; set; }

        int CLIQIdentityGroup { get; set; }
        int CLIQIdentityID { get; set; }
        string KeyName { get; set; }
        string KeyMarking { get; set; }
    }
}
