/*
 * Checks the settings manager three ways: loading from a stream replaces invalid values, saving to
 * a stream round-trips while leaving some fields out, and the parameterless load and save use a
 * per-user file under the folder named by XDG_DATA_HOME.
 */
using System;
using System.IO;
using System.Text;

using Xunit;

namespace ArcGISProCommon.Tests
{
    public class SettingsManagerTests
    {
        [Fact]
        public void LoadFromStreamValidates()
        {
            // Each value here is out of range or blank, so the asserts below show what the load
            // puts in its place.
            string xml = "<Settings><ExtractType>7</ExtractType><MajorColor> </MajorColor><MinorColor /><PointCountLimit>3</PointCountLimit></Settings>";

            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                Settings settings = new SettingsManager().LoadSettings(stream);

                // Expected results: limit 3 becomes 10, type 7 becomes 2, and both the blank and
                // the empty color become #000000.
                Assert.Equal(10, settings.PointCountLimit);
                Assert.Equal(2, settings.ExtractType);
                Assert.Equal("#000000", settings.MajorColor);
                Assert.Equal("#000000", settings.MinorColor);
            }
        }

        [Fact]
        public void SaveToStreamAndLoadBack()
        {
            SettingsManager manager = new SettingsManager();
            Settings saved = new Settings { UserName = "ann", ChimpUrl = "http://localhost/api/", NodeId = "node" };

            using (MemoryStream stream = new MemoryStream())
            {
                manager.SaveSettings(saved, stream);
                string xml = Encoding.UTF8.GetString(stream.ToArray());
                Assert.Contains("<ChimpUrl>http://localhost/api/</ChimpUrl>", xml);
                Assert.DoesNotContain("UpdatesUrl", xml);
                // NodeId was set above, yet it must not appear in the saved XML.
                Assert.DoesNotContain("NodeId", xml);

                // Rewind so the load reads the bytes just written.
                stream.Position = 0;
                Settings loaded = manager.LoadSettings(stream);
                Assert.Equal("ann", loaded.UserName);
                Assert.Equal("http://localhost/api/", loaded.ChimpUrl);
            }
        }

        [Fact]
        public void SaveAndLoadUserFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // Points the default location at a fresh empty folder, so the first load has no saved
            // file and the test expects defaults.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);

            SettingsManager manager = new SettingsManager();
            Settings settings = manager.LoadSettings();
            Assert.Equal(1000, settings.PointCountLimit);

            settings.UserName = "ann";
            manager.SaveSettings(settings);
            Assert.True(File.Exists(Path.Combine(folder, "Jallenex", "ArcGISPro", "settings.xml")));
            // A separate manager instance must read the saved name back from that file.
            Assert.Equal("ann", new SettingsManager().LoadSettings().UserName);
        }
    }
}
