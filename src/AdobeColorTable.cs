/*
 * Three enumerations name Adobe color table block kinds, color modes and color types.
 */
using System.IO.Compression;

namespace ColorBug
{
    public enum AdobeBlockType
    {
        /// <summary>
        /// Block kinds carry fixed explicit codes, while the other two enums number from zero.
        /// </summary>
        GroupStart = 0xc001,
        GroupEnd = 0xc002,
        ColorEntry = 0x0001,
    }

    public enum AdobeColorMode
    {
        RGB,
        CMYK,
        LAB,
        GRAY,
    }

    public enum AdobeColorType
    {
        Global,
        Spot,
        Normal,
    }

}
