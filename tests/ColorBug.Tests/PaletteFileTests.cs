/*
 * Round-trips a sample palette through each supported file format (GIMP, Paint Shop Pro, Adobe
 * swatch exchange and the program's own XML) and checks that broken or mismatched files throw.
 * Each test instance gets its own folder under the temp path: the constructor creates it and
 * Dispose deletes it with its contents, so files from one test never reach another. The Adobe
 * tests also build files byte by byte, which pins down the binary layout the loader reads and the
 * way it treats colour models it can't use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace ColorBug.Tests
{
    public class PaletteFileTests : IDisposable
    {
        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits without hyphens, which gives each test
        /// instance a folder name of its own.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ColorBugTests" + Guid.NewGuid().ToString("N"));

        public PaletteFileTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The recursive flag removes the palette files the test wrote along with the folder.
            Directory.Delete(_folder, true);
        }

        private string PathOf(string name)
        {
            return Path.Combine(_folder, name);
        }

        private static ColorPalette MakePalette()
        {
            return new ColorPalette("Warm tones", false)
            {
                new ColorPaletteItem(Color.FromArgb(255, 128, 0), "Orange"),
                new ColorPaletteItem(Color.FromArgb(1, 2, 3), "Almost black"),
                new ColorPaletteItem(Color.FromArgb(200, 30, 60), "Crimson-ish")
            };
        }

        private static void AssertSameColors(ColorPalette expected, ColorPalette actual)
        {
            // Colours are compared as ARGB integers in order, so a reordered, dropped or changed
            // colour fails the check.
            Assert.Equal(expected.Select(c => c.RgbColor.ToArgb()), actual.Select(c => c.RgbColor.ToArgb()));
        }

        [Fact]
        public void GimpRoundTripKeepsColorsAndTitles()
        {
            var file = PathOf("warm.gpl");
            GimpColorPalette.SaveAsGpl(MakePalette(), file);
            var loaded = GimpColorPalette.LoadFromGpl(file);
            AssertSameColors(MakePalette(), loaded);
            Assert.Equal("Warm tones", loaded.Title);
            Assert.Equal(MakePalette().Select(c => c.Title), loaded.Select(c => c.Title));

            // A first line that isn't the GIMP header must make loading throw, even though the
            // colour line after it is well formed.
            File.WriteAllText(file, "Not a palette\n255 0 0\tRed\n");
            Assert.ThrowsAny<Exception>(() => GimpColorPalette.LoadFromGpl(file));
        }

        [Fact]
        public void PaintshopRoundTripKeepsColorsAndNumbersTheTitles()
        {
            var file = PathOf("warm.PspPalette");
            PaintshopColorPalette.SaveAsPsp(MakePalette(), file);
            // The Paint Shop Pro text holds only colours: the header, version 0100, the count and
            // one "r g b" line per colour, each ended by CRLF. The titles are lost.
            Assert.Equal("JASC-PAL\r\n0100\r\n3\r\n255 128 0\r\n1 2 3\r\n200 30 60\r\n", File.ReadAllText(file));
            // Loading therefore numbers the colours through the given format string, counting from
            // 1. The palette title comes from the file name without its extension, and the loaded
            // palette is writable.
            var loaded = PaintshopColorPalette.LoadFromPsp(file, "Color {0}");
            AssertSameColors(MakePalette(), loaded);
            Assert.Equal("warm", loaded.Title);
            Assert.False(loaded.ReadOnly);
            Assert.Equal(new[] { "Color 1", "Color 2", "Color 3" }, loaded.Select(c => c.Title));
        }

        /// <summary>
        /// Each case breaks one rule: version 0200 instead of 0100, a count that isn't a number, a
        /// count of 2 with only one colour line, and a channel of 300, which is above the byte
        /// range.
        /// </summary>
        [Theory]
        [InlineData("JASC-PAL\r\n0200\r\n1\r\n1 2 3\r\n")]
        [InlineData("JASC-PAL\r\n0100\r\nmany\r\n1 2 3\r\n")]
        [InlineData("JASC-PAL\r\n0100\r\n2\r\n1 2 3\r\n")]
        [InlineData("JASC-PAL\r\n0100\r\n1\r\n1 2 300\r\n")]
        public void PaintshopFilesThatDontFitThrow(string text)
        {
            var file = PathOf("bad.PspPalette");
            File.WriteAllText(file, text);
            Assert.ThrowsAny<Exception>(() => PaintshopColorPalette.LoadFromPsp(file, "Color {0}"));
        }

        [Fact]
        public void AdobeRoundTripKeepsColorsAndTitles()
        {
            var file = PathOf("warm.ase");
            AdobeColorPalette.SaveToFile(MakePalette(), file);
            bool mixed;
            // The loader returns a sequence of palettes and reports through the out flag whether
            // colours in other models were met. Here every colour is RGB, so the flag stays false.
            var loaded = AdobeColorPalette.LoadFromFile(file, out mixed).ToList();
            var palette = Assert.Single(loaded);
            Assert.False(mixed);
            Assert.Equal("Warm tones", palette.Title);
            Assert.False(palette.ReadOnly);
            AssertSameColors(MakePalette(), palette);
            Assert.Equal(MakePalette().Select(c => c.Title), palette.Select(c => c.Title));

            var bytes = File.ReadAllBytes(file);
            Assert.Equal("ASEF", Encoding.ASCII.GetString(bytes, 0, 4));
            // After the signature come version 1.0 as two big-endian 16-bit numbers and a
            // big-endian 32-bit block count of 5 for the three colours, followed by the first
            // block's two type bytes.
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 0, 0, 5, 0xc0, 0x01 }, bytes.Skip(4).Take(10));

            // Cutting the last 8 bytes leaves the file shorter than its blocks claim, which must
            // throw. A signature changed to "XSEF" on the full bytes must throw as well.
            File.WriteAllBytes(file, bytes.Take(bytes.Length - 8).ToArray());
            Assert.ThrowsAny<Exception>(() => AdobeColorPalette.LoadFromFile(file, out mixed));
            bytes[0] = (byte)'X';
            File.WriteAllBytes(file, bytes);
            Assert.ThrowsAny<Exception>(() => AdobeColorPalette.LoadFromFile(file, out mixed));
        }

        [Fact]
        public void AdobeColorsInOtherModelsAreLeftOutAndUngroupedColorsGetTheFileName()
        {
            // The file has three colour blocks and no group around them: red and grey in RGB, and
            // cyan in CMYK.
            var data = new List<byte>(Encoding.ASCII.GetBytes("ASEF"));
            data.AddRange(new byte[] { 0, 1, 0, 0, 0, 0, 0, 3 });
            data.AddRange(ColorEntry("Red", "RGB ", 1f, 0f, 0f));
            data.AddRange(ColorEntry("Cyan", "CMYK", 1f, 0f, 0f, 0f));
            data.AddRange(ColorEntry("Grey", "RGB ", 0.5f, 0.5f, 0.5f));
            var file = PathOf("loose.ase");
            File.WriteAllBytes(file, data.ToArray());

            bool mixed;
            // The CMYK colour is left out and sets the flag. The ungrouped colours form one
            // palette, titled with the file name without its extension.
            var palette = Assert.Single(AdobeColorPalette.LoadFromFile(file, out mixed));
            Assert.True(mixed);
            Assert.Equal("loose", palette.Title);
            Assert.Equal(new[] { "Red", "Grey" }, palette.Select(c => c.Title));
            App.AssertRgb(255, 0, 0, palette[0].RgbColor);
            // A channel of 0.5 scales to 127.5, and the expected 128 shows that the loader rounds
            // rather than truncates.
            App.AssertRgb(128, 128, 128, palette[1].RgbColor);
        }

        /// <summary>
        /// Builds one colour block in the layout the loader reads. It starts with the type bytes 0,
        /// 1 and a 32-bit big-endian length whose last byte alone holds the count, so the content
        /// must stay under 256 bytes. For "Red" in RGB the content is 2 + 8 + 4 + 12 + 2 = 28
        /// bytes.
        /// </summary>
        private static IEnumerable<byte> ColorEntry(string name, string model, params float[] values)
        {
            // The name length counts UTF-16 units including the terminating zero and is written as
            // a 16-bit big-endian number with a zero high byte: "Red" gives 4.
            var content = new List<byte> { 0, (byte)(name.Length + 1) };
            content.AddRange(Encoding.BigEndianUnicode.GetBytes(name + "\0"));
            content.AddRange(Encoding.ASCII.GetBytes(model));
            foreach (var value in values)
                content.AddRange(BitConverter.GetBytes(value).Reverse());
            content.AddRange(new byte[] { 0, 2 });
            return new byte[] { 0, 1, 0, 0, 0, (byte)content.Count }.Concat(content);
        }

        [Fact]
        public void OwnPaletteFileRoundTripKeepsColorsAndTitles()
        {
            var file = PathOf("warm.cop");
            var userPalette = new UserSettingsColorPalette();
            userPalette.ConvertFromColorPalette(MakePalette());
            // The program's own format wraps the settings form of the palette in a file object and
            // writes it as XML. Loading reverses both steps.
            UserSettings.SaveToXml(new ColorBugColorPaletteFile { ColorPalette = userPalette }, file);
            var loaded = UserSettings.LoadFromXml<ColorBugColorPaletteFile>(file).ColorPalette.ConvertToColorPalette();
            AssertSameColors(MakePalette(), loaded);
            Assert.Equal("Warm tones", loaded.Title);
            Assert.Equal(MakePalette().Select(c => c.Title), loaded.Select(c => c.Title));

            // An XML document that is cut off in mid-attribute must make loading throw.
            File.WriteAllText(file, "<ColorBugPalettes><ColorPalette Title=");
            Assert.ThrowsAny<Exception>(() => UserSettings.LoadFromXml<ColorBugColorPaletteFile>(file));
        }
    }
}
