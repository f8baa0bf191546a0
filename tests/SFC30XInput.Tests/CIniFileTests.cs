/*
 * Each test writes small ini files into its own temporary folder, which the constructor creates
 * and Dispose deletes with its contents. A test loads a file through CIniFile and reads the values
 * back; the write tests then load the file again with a second instance. Together they cover how
 * sections and items are parsed, the default that GetInt falls back to, write-through and saving,
 * and the cases where LoadIniFile returns false.
 */
using System;
using System.IO;
using SFC30XInput;
using Xunit;

namespace SFC30XInput.Tests
{
    public class CIniFileTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "sfc30ini_" + Guid.NewGuid().ToString("N"));

        public CIniFileTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void LoadIniFile_ReadsSectionsAndItems_GetIntFallsBackToDefault()
        {
            // Each line tests one rule: before=1 comes before any section, Bad=x is not a number,
            // Empty= has no value, the header "[Assignments] tail" still opens [Assignments], and
            // Key appears twice under [Spaced] with padding.
            string path = Write("pad.ini", "before=1\n[Settings]\nXInputMode=1\nBad=x\n=2\nEmpty=\n[Assignments] tail\nBtnASlot=65\n[Spaced]\n Key = 7 \nKey=8\n");
            var ini = new CIniFile();
            Assert.True(ini.LoadIniFile(path));

            // Section names are passed with their brackets; a call with "Settings" and no brackets
            // finds nothing.
            Assert.Equal(1, ini.GetInt("[Settings]", "XInputMode"));
            Assert.Equal(65, ini.GetInt("[Assignments]", "BtnASlot"));
            Assert.Equal("65", ini.GetFileString("[Assignments]", "BtnASlot"));
            // Not an int, an item with no value, a line before any section, a wrong section
            // and a section without brackets all give the default.
            Assert.Equal(-1, ini.GetInt("[Settings]", "Bad"));
            // When no default is given, GetInt returns -1, so a missing item cannot be told apart
            // from a stored -1.
            Assert.Equal(7, ini.GetInt("[Settings]", "Bad", 7));
            Assert.Equal(3, ini.GetInt("[Settings]", "Empty", 3));
            Assert.Equal(-1, ini.GetInt("[Settings]", "before"));
            Assert.Equal(5, ini.GetInt("[Assignments]", "XInputMode", 5));
            Assert.Null(ini.GetFileString("Settings", "XInputMode"));
            // Spaces around an item and its value are trimmed; a repeated item keeps its first value.
            Assert.Equal("7", ini.GetFileString("[Spaced]", "Key"));
        }

        [Fact]
        public void SetInt_WritesThroughToTheLoadedFile()
        {
            string path = Write("pad.ini", "[Assignments]\nBtnASlot=65\n");
            var ini = new CIniFile();
            Assert.True(ini.LoadIniFile(path));
            // These three calls change an existing item, add a new item and add a whole new
            // section, with no save call in between.
            ini.SetInt("[Assignments]", "BtnASlot", 66);
            ini.SetInt("[Assignments]", "BtnBSlot", -1);
            ini.SetInt("[Settings]", "XInputMode", 1);

            // A second instance rereads the file, which proves that each SetInt reached the disk
            // and not just memory.
            var again = new CIniFile();
            Assert.True(again.LoadIniFile(path));
            Assert.Equal(66, again.GetInt("[Assignments]", "BtnASlot"));
            // Default 9 shows that the -1 was read from the file and did not come from the
            // fallback.
            Assert.Equal(-1, again.GetInt("[Assignments]", "BtnBSlot", 9));
            Assert.Equal(1, again.GetInt("[Settings]", "XInputMode"));
        }

        [Fact]
        public void SaveIniFile_CreatesTheFolderAndRoundTrips()
        {
            var ini = new CIniFile();
            Assert.True(ini.LoadIniFile(Write("pad.ini", "[A]\nx=1\n[B]\ny=2\n")));
            string copy = Path.Combine(dir, "sub", "copy.ini");
            // The sub folder does not exist yet, so SaveIniFile must create it before writing.
            ini.SaveIniFile(copy);

            var again = new CIniFile();
            Assert.True(again.LoadIniFile(copy));
            Assert.Equal(1, again.GetInt("[A]", "x"));
            Assert.Equal(2, again.GetInt("[B]", "y"));
        }

        [Fact]
        public void LoadIniFile_RefusesNullMissingAndTheSamePathTwice()
        {
            string path = Write("pad.ini", "[A]\nx=1\n");
            var ini = new CIniFile();
            Assert.False(ini.LoadIniFile((string)null));
            Assert.False(ini.LoadIniFile(Path.Combine(dir, "missing.ini")));
            Assert.True(ini.LoadIniFile(path));
            File.WriteAllText(path, "[A]\nx=2\n");
            // The path is already loaded, so this call returns false and keeps x=1 in memory, even
            // though the file now says x=2.
            Assert.False(ini.LoadIniFile(path));
            Assert.Equal(1, ini.GetInt("[A]", "x"));
        }
    }
}
