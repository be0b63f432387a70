/*
 * Converts text to dates and floats using the invariant culture, returning null or 0 instead of
 * throwing when the text does not parse.
 */
using System;
using System.Globalization;

public static class CommonUtility
{
    public static DateTime? StringToDateTime(string value, string format)
    {
        DateTime result;
        if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
        {
            return result;
        }
        return null;
    }

    public static float StringToFloatDefault(string value)
    {
        float result;
        // For example, "1.5" gives 1.5, but "1,5" gives 0 because the Float style allows no group
        // separators.
        return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
    }
}
