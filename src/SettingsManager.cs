/*
 * Reads and writes Settings as XML at a fixed per-user path under local application data. The path
 * overloads open the file and pass the stream to the stream overloads. Only loading runs Validate,
 * which clamps numbers into range and fills blank colors. A missing file gives defaults instead of
 * an error.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using ArcGISCommon;

namespace ArcGISProCommon
{
    public class SettingsManager : ISettingsManager<Settings>
    {
        /// <summary>
        /// The directory under this path is not created until the first save.
        /// </summary>
        private readonly string _defaultSettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                                                    "Jallenex",
                                                                    "ArcGISPro",
                                                                    "settings.xml");

        public Settings LoadSettings()
        {
            if (!File.Exists(_defaultSettingsPath))
            {
                // A fresh object needs no validation because its defaults are already in range.
                return new Settings();
            }

            using (FileStream fs = File.OpenRead(_defaultSettingsPath))
            {
                return LoadSettings(fs);
            }
        }

        public Settings LoadSettings(Stream inputStream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // Malformed XML makes Deserialize throw, so Validate never runs on partial data.
            Settings settings = (Settings)serializer.Deserialize(inputStream);
            Validate(settings);
            return settings;
        }

        #region Validate

        private void Validate(Settings settings)
        {
            // For example, 5 becomes 10, 20000 becomes 10000, and 500 stays 500.
            settings.PointCountLimit = Clamp(settings.PointCountLimit, 10, 10000);
            settings.ExtractType = Clamp(settings.ExtractType, 0, 2);

            if (string.IsNullOrWhiteSpace(settings.MajorColor))
            {
                settings.MajorColor = "#000000";
            }
            if (string.IsNullOrWhiteSpace(settings.MinorColor))
            {
                settings.MinorColor = "#000000";
            }

        }

        private int Clamp(int value, int minInclusive, int maxInclusive)
        {
            if (value < minInclusive)
            {
                return minInclusive;
            }
            return (value > maxInclusive) ? maxInclusive : value;
        }

        #endregion Validate

        public void SaveSettings(Settings settings)
        {
            // CreateDirectory does nothing if the folder exists, and File.Create would fail on a
            // first save without it.
            Directory.CreateDirectory(Path.GetDirectoryName(_defaultSettingsPath));

            // File.Create truncates any existing file, so each save rewrites all settings.
            using (FileStream fs = File.Create(_defaultSettingsPath))
            {
                SaveSettings(settings, fs);
            }
        }

        /// <summary>
        /// Nothing is validated here, so out-of-range values are written as they are and corrected
        /// only on the next load.
        /// </summary>
        public void SaveSettings(Settings settings, Stream outputStream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            serializer.Serialize(outputStream, settings);
        }

    }
}
