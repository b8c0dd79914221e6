/*
 * Joins the integers with the separator between them and none after the last: ("-", 1, 5) gives
 * "1-5", and no values give an empty string.
 */
namespace OnlineSOUtils.Utils
{
    public static class RangeUtils
    {
        public static string RangeToString(string separator,
                                           params int[] values)
        {
            string value = "";
            for (int i = 0, total = values.Length; i < total; i++)
            {
                value += values[i].ToString();
                if (i < (total - 1))
                {
                    value += separator;
                }
            }
            return value;
        }
    }
}
