/*
 * Checks iniUtil on a file of its own. Reads of a missing file, section or key give an empty
 * string, and a write to an existing key replaces its line in place.
 */
using System.IO;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    public class IniUtilTests
    {
        [Fact]
        public void MissingPartsReadEmpty_ValuesAreReplacedAndKeysStayInTheirSection()
        {
            string path = Path.Combine(Config.MAIN_PATH, "iniUtil_test.ini");
            File.Delete(path);
            iniUtil ini = new iniUtil(path);
            Assert.Equal("", ini.GetIniValue("C", "U"));

            ini.SetIniValue("C", "U", "a=b");
            ini.SetIniValue("0", "1", "x");
            ini.SetIniValue("C", "T", "2");
            // Section and key match without regard to case: this replaces the U line of [C], which
            // takes the new spelling and keeps its place.
            ini.SetIniValue("c", "u", "new");
            Assert.Equal(new[] { "[C]", "u=new", "T=2", "[0]", "1=x" }, File.ReadAllLines(path));
            Assert.Equal("new", ini.GetIniValue("C", "U"));
            Assert.Equal("", ini.GetIniValue("0", "T"));
            Assert.Equal("", ini.GetIniValue("H", "1"));
            File.Delete(path);
        }
    }
}
