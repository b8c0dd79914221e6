/*
 * Identifies one field of one entity, using a string ID for the entity and an int field number.
 */
namespace Interfaces.Commands
{
    public interface ICmdParamsGetEntityField
    {
        string ID { get; set; }
        int IDField { get; set; }
    }
}
