/*
 * Declares awaited actions for the system CYMENEX generator card: showing it, updating or creating
 * a generator and closing the card, and resetting the generator. Only the update passes a record
 * version.
 */
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    /// <summary>
    /// Card for the system CYMENEX generator.
    /// </summary>
    public interface ISystemCYMENEXGeneratorActions
    {
        Task ShowSystemCYMENEXGeneratorCard();
        Task UpdateAndCloseSystemCYMENEXGeneratorCard(ISystemCYMENEXGenerator systemCYMENEXGenerator, int recordVersion );
        Task CreateAndCloseSystemCYMENEXGeneratorCard(ISystemCYMENEXGenerator systemCYMENEXGenerator);
        Task ResetSystemCYMENEXGenerator();
    }
}
