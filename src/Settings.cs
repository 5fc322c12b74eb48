/*
 * Holds the add-in's user preferences as a plain object that XmlSerializer turns into XML and
 * back. The property initializers set the defaults for a new object, and they also fill any
 * element missing from a loaded file, because the serializer builds the object first and then sets
 * only the elements it finds. SettingsManager clamps or fills some values after loading.
 */
using System.Xml.Serialization;

namespace ArcGISProCommon
{
    public class Settings
    {
        private const string _defaultChimpUrl = "https://portal.imagery.example/api/";
        private const string _defaultUpdatesUrl = "https://updates.imagery.example/releases/";

        // General
        public bool DisplayFootprint { get; set; }
        public bool DisplayLocation { get; set; }
        public bool DisplayViewRegion { get; set; }
        /// <summary>
        /// Units is a short with a default of 1, and nothing on the load path checks its range.
        /// </summary>
        public short Units { get; set; } = 1;
        public bool ZoomToPolygon { get; set; }

        // Zoom
        public bool RotateMap { get; set; }
        public bool OverlaySelected { get; set; }

        // Overlays
        public bool OverlayAll { get; set; }
        public bool OverlayNone { get; set; } = true;
        public bool OverlayOpacity { get; set; }

        // Views
        public bool DisplayCompass { get; set; } = true;
        public bool CheckUpdates { get; set; } = true;
        /// <summary>
        /// XmlIgnore keeps NodeId out of the XML in both directions, so after a load it stays null
        /// until code sets it.
        /// </summary>
        [XmlIgnore]
        public string NodeId { get; set; }
        public bool ExternalCoordConvr { get; set; }
        public bool DisplayViewOptimized { get; set; }
        /// <summary>
        /// Values outside 0 to 2 are clamped on load, so a stored 7 comes back as 2.
        /// </summary>
        public int ExtractType { get; set; }
        public string ExtractFileName { get; set; } = "Extract Tool";
        public bool RemoveExtractedShotDate { get; set; }
        public bool RemoveExtractedOverlays { get; set; }
        public bool RemoveExtractedCompass { get; set; }
        public bool DisplayStreetLines { get; set; } = true;
        public bool DisplayCountourLines { get; set; }
        /// <summary>
        /// The distances are stored as text and are not checked on load; only a blank color is
        /// replaced with black.
        /// </summary>
        public string MajorDistance { get; set; } = "10";
        public string MinorDistance { get; set; } = "5";
        public string MajorColor { get; set; } = "#000000";
        public string MinorColor { get; set; } = "#000000";
        public bool SyncMapToImage { get; set; }
        public bool SyncImageToMap { get; set; }

        // Credentials
        public string ApiKey { get; set; } = "";
        public string SecretKey { get; set; } = "";
        /// <summary>
        /// The default of 1000 lies inside the 10 to 10000 range that loading enforces.
        /// </summary>
        public int PointCountLimit { get; set; } = 1000;
        public bool DisplayJallenexParcelLayer { get; set; } = true;

        // Login Page
        public string RememberMe { get; set; } = "False";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public string VersionWarnings { get; set; } = "1";
        public string ChimpUrl { get; set; } = _defaultChimpUrl;
        public string UpdatesUrl { get; set; } = _defaultUpdatesUrl;
        /// <summary>
        /// XmlSerializer calls ShouldSerializeX methods by name. A URL equal to its default is left
        /// out of the file, and on reload the initializer supplies it again.
        /// </summary>
        public bool ShouldSerializeChimpUrl() { return ChimpUrl != _defaultChimpUrl; }
        public bool ShouldSerializeUpdatesUrl() { return UpdatesUrl != _defaultUpdatesUrl; }
    }
}
