// Stand-in, not the real decoder: the program hides its own strings behind these numbers, and
// none of them is decoded here. GetString returns a placeholder made from the number, never blank
// and different for different numbers, so that the code that asks for a string can run.

using System.Globalization;

internal static class StringDecoder
{
    internal static string GetString(int number)
        => "#" + number.ToString(CultureInfo.InvariantCulture);
}
