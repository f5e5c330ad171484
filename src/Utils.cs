using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

public static class Utils {
    /// <summary>
    /// Each character above 127 becomes a \uXXXX escape, e.g. "é" gives "\u00e9".
    /// </summary>
    public static string EncodeNonAsciiCharacters(string value) {
        var sb = new StringBuilder();
        foreach (char c in value) {
            if (c > 127) {
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            } else {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Turns \uXXXX escapes back into the characters they stand for.
    /// </summary>
    public static string DecodeEncodedNonAsciiCharacters(string value) {
        return Regex.Replace(value, @"\\u([0-9a-fA-F]{4})",
            m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
    }
}
