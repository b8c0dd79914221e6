/*
 * Person kind; KeyHolder is zero, so a default value reads as KeyHolder, not Unknown.
 */
namespace Types.Entities.Persons
{
    public enum PersonType
    {
        KeyHolder = 0,
        User = 1,
        Unknown = 2
    }
}
