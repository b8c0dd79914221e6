/*
 * Search input for markings: the text to find, plus four flags that choose whether keys,
 * cylinders, CKeys and remote PDs are searched.
 */
namespace Interfaces.Services.Replies
{
    public interface ISearchMarkingsInformation
    {
        string Marking { get; set; }

        bool CheckKeys { get; set; }

        bool CheckCylinders { get; set; }

        bool CheckCKeys { get; set; }

        bool CheckRemotePDs { get; set; }
    }
}
