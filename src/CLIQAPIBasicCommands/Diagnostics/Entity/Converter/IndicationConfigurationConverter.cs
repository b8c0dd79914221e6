/*
 * Maps a byte indication configuration code to text; codes 0–4 have fixed texts and anything else
 * falls to an "Unknown" text, all without a comment.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class IndicationConfigurationConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var inputValue = EntityValueConverter.GetValue<T, byte>(entity);
            switch (inputValue)
            {
                case 0:
                    return "None";
                case 1:
                    return "Buzzer and 2 bi-colour LEDs, Belderia indications";
                case 2:
                    return "Buzzer and 2 bi-colour LEDs, RENVETEC and PRIDARIX indications";
                case 3:
                    return "LCD";
                case 4:
                    return "Buzzer and 2 bi-colour LEDs, DorbeRix indications";
                default:
                    return $"Unknown ({entity})";
            }
        }
    }
}
