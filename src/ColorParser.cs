using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace ColorBug
{
    /// <summary>
    /// Shape shared by the TryParse methods so callers can pick a parser for the current colour
    /// format.
    /// </summary>
    public delegate bool TryParseColorFunction(string text, out Color color);

    public class ColorParser
    {
        /// <summary>
        /// Tries to parse a color element from a string.
        /// The HEX string color format is "rrggbb" for alpha=0 or "rrggbbaa" for alpha=1, showing redness, greenness, blueness, and alphaness from left to right.
        /// </summary>
        /// <param name="text">Text to parse.</param>
        /// <param name="color">Color to output.</param>
        /// <returns>True if the parsing is successful, otherwise false.</returns>
        public static bool TryParseHexRgb(string text, out Color color)
        {
            // Any non-hex character splits the text into runs, so "#ff8000" yields one run and "ff
            // 80 00" yields three.
            List<string> hexStrings = ExtractHexStrings(text);
            // Exactly one run is required; text with two separate hex groups is rejected rather
            // than guessed at.
            if (1 == hexStrings.Count)
            {
                const int HEX_STRING_INDEX = 0;
                int hexStringLength = hexStrings[HEX_STRING_INDEX].Length;
                const int REF_ALPHA0 = 6;
                const int REF_ALPHA1 = 8;
                // Lengths 6 to 8 are accepted, including 7; only the first six characters are
                // read, so any trailing alpha digits are ignored.
                if (REF_ALPHA0 <= hexStringLength && hexStringLength <= REF_ALPHA1)
                {
                    byte redness = (byte)int.Parse(hexStrings[HEX_STRING_INDEX].Substring(0, 2), NumberStyles.HexNumber);
                    byte greenness = (byte)int.Parse(hexStrings[HEX_STRING_INDEX].Substring(2, 2), NumberStyles.HexNumber);
                    byte blueness = (byte)int.Parse(hexStrings[HEX_STRING_INDEX].Substring(4, 2), NumberStyles.HexNumber);
                    // A byte cast always lies within 0 to 255, so this check cannot fail here.
                    if (IsInsideRgbRange(redness) && IsInsideRgbRange(greenness) && IsInsideRgbRange(blueness))
                    {
                        // The result is always opaque, whatever alpha digits were typed.
                        color = Color.FromArgb(redness, greenness, blueness);
                        return true;
                    }
                }
            }
            // Failure still assigns White because an out parameter must be set on every path.
            color = Color.White;
            return false;
        }

        /// <summary>
        /// Tries to parse a color element from a string.
        /// The HEX string color format is "AAbbggrr" showing alphaness, blueness, greenness, and redness from left to right.
        /// </summary>
        /// <param name="text">Text to parse.</param>
        /// <param name="color">Color to output.</param>
        /// <returns>True if the parsing is successful, otherwise false.</returns>
        public static bool TryParseHexBgr(string text, out Color color)
        {
            List<string> hexStrings = ExtractHexStrings(text);
            // Unlike the RGB parser, several runs are allowed and only the last one is used, so a
            // prefix such as "0x" is skipped: "0x00ff8000" gives the runs "0" and "00ff8000".
            if (hexStrings.Count >= 1)
            {
                int lastHexStringIndex = hexStrings.Count - 1;
                int hexStringLength = hexStrings[lastHexStringIndex].Length;
                const int REF_ALPHA0 = 6;
                const int REF_ALPHA1 = 8;
                if (REF_ALPHA0 <= hexStringLength && hexStringLength <= REF_ALPHA1)
                {
                    // Components are read from the right end, so "AAbbggrr" and "bbggrr" give the
                    // same colour; for "00ff8000" red is "00", green "80", blue "ff".
                    byte redness = (byte)int.Parse(hexStrings[lastHexStringIndex].Substring(hexStringLength - 2, 2), NumberStyles.HexNumber);
                    byte greenness = (byte)int.Parse(hexStrings[lastHexStringIndex].Substring(hexStringLength - 4, 2), NumberStyles.HexNumber);
                    byte blueness = (byte)int.Parse(hexStrings[lastHexStringIndex].Substring(hexStringLength - 6, 2), NumberStyles.HexNumber);
                    if (IsInsideRgbRange(redness) && IsInsideRgbRange(greenness) && IsInsideRgbRange(blueness))
                    {
                        color = Color.FromArgb(redness, greenness, blueness);
                        return true;
                    }
                }
            }
            color = Color.White;
            return false;
        }

        /// <summary>
        /// Tries to parse a color element from a string.
        /// The decimal string color format shows redness, greenness, and blueness from left to right.
        /// </summary>
        /// <param name="text">Text to parse.</param>
        /// <param name="color">Color to output.</param>
        /// <returns>True if the parsing is successful, otherwise false.</returns>
        public static bool TryParseDecRgb(string text, out Color color)
        {
            List<string> decStrings = ExtractDecStrings(text);
            // Exactly three numbers are required; a fourth (such as alpha) makes the whole text
            // fail.
            if (3 == decStrings.Count)
            {
                // Runs contain only digits, but a long run can exceed int; it fails the parse.
                int redness, greenness, blueness;
                if (int.TryParse(decStrings[0], NumberStyles.Integer, null, out redness)
                    && int.TryParse(decStrings[1], NumberStyles.Integer, null, out greenness)
                    && int.TryParse(decStrings[2], NumberStyles.Integer, null, out blueness)
                    // Here the range check matters, since values like 300 parse as int and must be
                    // rejected.
                    && IsInsideRgbRange(redness) && IsInsideRgbRange(greenness) && IsInsideRgbRange(blueness))
                {
                    color = Color.FromArgb(redness, greenness, blueness);
                    return true;
                }
            }
            color = Color.White;
            return false;
        }


        /// <summary>
        /// Extracts hexadecimal strings from the given text.
        /// </summary>
        /// <param name="text">Text to use as the source data.</param>
        /// <returns>List of extracted hexadecimal strings.</returns>
        private static List<string> ExtractHexStrings(string text)
        {
            List<string> hexStrings = new List<string>();

            string hexString = string.Empty;
            // Throws if text is null; callers must pass a string.
            foreach (char character in text)
            {
                if (IsHexCharacter(character))
                {
                    hexString += character;
                }
                else
                {
                    if (!string.IsNullOrEmpty(hexString))
                    {
                        hexStrings.Add(hexString);
                    }
                    hexString = string.Empty;
                }
            }
            // Adding leftover string if any.
            if (!string.IsNullOrEmpty(hexString))
            {
                hexStrings.Add(hexString);
            }

            return hexStrings;
        }

        /// <summary>
        /// Extracts decimal strings from the given text.
        /// </summary>
        /// <param name="text">Text to use as the source data.</param>
        /// <returns>List of extracted decimal strings.</returns>
        private static List<string> ExtractDecStrings(string text)
        {
            List<string> decStrings = new List<string>();

            string decString = string.Empty;
            foreach (char character in text)
            {
                if (IsDecCharacter(character))
                {
                    decString += character;
                }
                else
                {
                    if (!string.IsNullOrEmpty(decString))
                    {
                        decStrings.Add(decString);
                    }
                    decString = string.Empty;
                }
            }
            // Adding leftover string if any.
            if (!string.IsNullOrEmpty(decString))
            {
                decStrings.Add(decString);
            }

            return decStrings;
        }

        private static bool IsHexCharacter(char character)
        {
            // Only ASCII hex digits count; other Unicode digits end a run.
            return ((character >= '0' && character <= '9') ||
                    (character >= 'A' && character <= 'F') ||
                    (character >= 'a' && character <= 'f'));
        }

        private static bool IsDecCharacter(char character)
        {
            // A minus sign splits a run, so "-5" is read as 5.
            return (character >= '0' && character <= '9');
        }

        private static bool IsInsideRgbRange(int component)
        {
            return (0 <= component && component <= 255);
        }

    }
}
