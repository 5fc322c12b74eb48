/*
 * Loads settings through the settings manager, writes them as text to standard output, then saves
 * them back to their default location.
 */
using System;

using ArcGISCommon;
using ArcGISProCommon;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            ISettingsManager<Settings> manager = new SettingsManager();
            Settings settings = manager.LoadSettings();
            manager.SaveSettings(settings, Console.OpenStandardOutput());
            Console.WriteLine();
            manager.SaveSettings(settings);
        }
    }
}
