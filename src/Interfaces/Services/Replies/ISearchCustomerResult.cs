/*
 * Describes one customer match from a search, with its integer ID, customer number, display name,
 * email and CYMENEX string.
 */
namespace Interfaces.Services.Replies
{
    public interface ISearchCustomerResult
    {
        string CYMENEX { get; set; }

        string DisplayName { get; set; }

        string Email { get; set; }

        string CustomerNumber { get; set; }

        int ID { get; set; }
    }
}
